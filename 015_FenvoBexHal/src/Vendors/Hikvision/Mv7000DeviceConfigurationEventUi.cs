/*
 * A WinForms user control that edits the alarm events held in a HikvisionMvStateDevice: each
 * event's identity, priority, trigger source and output actions. The activated events are listed
 * in comboBoxEvents. The one being edited is kept in _selectedEventState; LoadData copies it into
 * the controls, and SaveCurrentEvent copies the controls back before switching or adding events,
 * or when the host calls SaveData. Trigger sources are shared across events, so each load or add
 * recomputes which input channels, J1939 types and speed, acceleration or impact triggers are
 * still free by scanning every event. Camera selections are stored as 64-slot bool lists indexed
 * by CameraIndex and mapped to sixteen check boxes per group through their Tag.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace FenvoBex.Hal.Vendors.Hikvision
{

 public class Mv7000DeviceConfigurationEventUi : UserControl
 {

  #region Private Data Members
  /// <summary>
  /// The device state being edited. Every event, camera and alarm input list read here comes from
  /// it, and add, delete and save write into its Events in place.
  /// </summary>
  private HikvisionMvStateDevice _deviceState;
  /// <summary>
  /// Snapshot read only by the reset button, which copies each of its events back over
  /// _deviceState.Events by index.
  /// </summary>
  private HikvisionMvStateDevice _initialDeviceState;
  /// <summary>
  /// Event currently shown in the controls; null until an event is first selected. The save methods
  /// write into whatever this points to, so it must still hold the old event when SaveCurrentEvent
  /// runs during a selection change.
  /// </summary>
  private HikvisionMvStateDeviceEvent _selectedEventState;
  /// <summary>
  /// Position of the shown event in comboBoxEvents, refreshed as a side effect of reading
  /// SelectedEvent. It is used to read the event's list key on save and to restore the selection
  /// when validation fails.
  /// </summary>
  private int _currentevent;

  /// <summary>
  /// The sixteen camera-callup check boxes in IP01..IP16 order, so index i holds the box whose Tag
  /// is i.
  /// </summary>
  private readonly List<CheckBox> _cameraCallupList = new List<CheckBox>();
  /// <summary>
  /// Seconds written into the buzzer, output and callup timeout boxes by the defaults; this lies
  /// inside their 0–150 range.
  /// </summary>
  private const int TimeoutModeDefault = 5;
  /// <summary>
  /// Upper bound for the add loop and the add-button check. It is replaced by Events.Count whenever
  /// PopulateEvents finds at least one event.
  /// </summary>
  private int _totalEventsSupported = 21;
  /// <summary>
  /// Set while LoadOutputActionSettings runs, so the mux display change handler does not overwrite
  /// the loaded callup cameras with defaults.
  /// </summary>
  private bool _isLoading;
  #endregion

  #region Constructor
  public Mv7000DeviceConfigurationEventUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState)
  {
   _deviceState = deviceState;
   _initialDeviceState = initialDeviceState;
   InitializeComponent();

   // The check boxes exist only after InitializeComponent, so the list is filled after it. The
   // list order fixes which box LoadMuxDisplayCamerasDefaults checks first.
   _cameraCallupList.Add(checkBoxIP01Callup);
   _cameraCallupList.Add(checkBoxIP02Callup);
   _cameraCallupList.Add(checkBoxIP03Callup);
   _cameraCallupList.Add(checkBoxIP04Callup);
   _cameraCallupList.Add(checkBoxIP05Callup);
   _cameraCallupList.Add(checkBoxIP06Callup);
   _cameraCallupList.Add(checkBoxIP07Callup);
   _cameraCallupList.Add(checkBoxIP08Callup);
   _cameraCallupList.Add(checkBoxIP09Callup);
   _cameraCallupList.Add(checkBoxIP10Callup);
   _cameraCallupList.Add(checkBoxIP11Callup);
   _cameraCallupList.Add(checkBoxIP12Callup);
   _cameraCallupList.Add(checkBoxIP13Callup);
   _cameraCallupList.Add(checkBoxIP14Callup);
   _cameraCallupList.Add(checkBoxIP15Callup);
   _cameraCallupList.Add(checkBoxIP16Callup);
  }
  #endregion

  #region Private/Protected Properties

  /// <summary>
  /// The getter has a side effect: it stores the combo's current index in _currentevent. The combo
  /// is bound with ValueMember "Value", so SelectedValue is the event itself, and the as cast gives
  /// null when nothing is selected.
  /// </summary>
  private HikvisionMvStateDeviceEvent SelectedEvent
  {
   get
   {
    _currentevent = comboBoxEvents.SelectedIndex;
    return comboBoxEvents.SelectedValue as HikvisionMvStateDeviceEvent;
   }
  }
  #endregion

  #region Private/Protected Methods

  #region Initialization

  /// <summary>
  /// Replaces the captions with localized text from CoordinatorText. It runs once from the Load
  /// handler, before any data is shown; several labels share one text id, such as every seconds
  /// label and every mode label.
  /// </summary>
  private void LocalizeControls()
  {
   tabPageConfigEvent.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationTabPageConfigEvents));
   groupBoxAlarmEventIdentification.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxEventIdentification));
   checkBoxEventActivated.Text = (CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxActivateEvent));
   checkBoxEventEnable.Text = (CoordinatorText.GetText(TextId.CommonCheckBoxEnable));
   checkBoxDisableIfActiveAtStartup.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxDisableStartup));
   labelEventSelected.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelEventNumber));
   labelEventName.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelEventName));
   labelTriggerMaskDuration.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelTriggerMaskDuration));
   labelTriggerDelayDuration.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelTriggerDelayDuration));
   labelEventPriority.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelEventPriority));
   labelTriggerDelayDurationSec.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelCommonSec));
   labelTriggerMaskDurationSec.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelCommonSec));

   groupBoxEventTrigger.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxEventTrigger));
   radioButtonEventTriggerInput.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonInput));
   radioButtonSpeedAbove.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonSpeedAbove));
   radioButtonImpact.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonImpactDetected));
   radioButtonAcceleration.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonAcceleration));
   radioButtonJ1939Input.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonJ1939Input));

   groupBoxOutputActions.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxOutputActions));
   checkBoxActivateBuzzer.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxActivateBuzzer));
   checkBoxActivateOutput.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxActivateOutput));
   checkBoxCameraCallup.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxCameraCallup));

   labelCameraCallupMode.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMode));
   labelBuzzerMode.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMode));
   labelActivateOutputMode.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMode));
   labelMultiplexDisplay.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMuxDisplay));
   labelBuzTimeoutSec.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelCommonSec));
   labelActivateoutputTimeout.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelCommonSec));
   labelCameraCallupTimeout.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelCommonSec));

   checkBoxCycleDisplay.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxCyleDisplay));

   checkBoxCreateProtectedVideo.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxProtectedVideo));
   labelPrecedeAlarmDuration.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPreAlarm));
   labelPostAlarmDuration.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPostAlarm));
   checkBoxActivateAlarmFramerate.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxActivateAlarmFramerate);
   groupBoxSelectProtectedCameras.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxSelectCameras));

   groupBoxSelectCamerasCallup.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxSelectCameras));
   labelPrecedeAlarmDurationMin.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPreAndPostDurationParameter));
   labelPostAlarmDurationMin.Text = (CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelPreAndPostDurationParameter));

   buttonAddEvent.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationButtonAddEvent));
   buttonDeleteEvent.Text = (CoordinatorText.GetText(TextId.MV7000ConfigurationButtonDeleteEvent));
   buttonResetEvent.Text = (CoordinatorText.GetText(TextId.CommonButtonReload));
  }

  /// <summary>
  /// Builds every list and, when at least one event is activated, shows the first one listed.
  /// PopulateEvents must run before UpdateAddDeleteButtons because it sets _totalEventsSupported
  /// and the item count that method compares. The reset button runs this again.
  /// </summary>
  private void InitializeData()
  {
   InitializeSelectedCameras(groupBoxSelectProtectedCameras);
   InitializeSelectedCameras(groupBoxSelectCamerasCallup);
   PopulateEvents();

   PopulateEventPriorities();
   PopulateOutputActionModes();
   PopulateMultiplexDisplay();
   PopulateJ1939InputType();
   UpdateAddDeleteButtons();
   // With no activated event, the editing controls are disabled and _selectedEventState is not
   // reassigned.
   if (comboBoxEvents.Items.Count == 0)
   {
    ManageControls(false);
    return;
   }
   // Binding a non-empty list leaves its first item selected, so this picks the first activated
   // event.
   _selectedEventState = SelectedEvent;
   LoadData();
  }
  #endregion

  #region Populate Data

  /// <summary>
  /// Shows one check box per device camera. A box whose Tag is below Cameras.Count becomes visible
  /// and is captioned from that camera's CameraIndex: CameraIndex 32 gives 32 - 31 = 1, formatted
  /// "00", so the caption is "IP01". Boxes with higher tags stay hidden, and children that are not
  /// check boxes are skipped.
  /// </summary>
  private void InitializeSelectedCameras(GroupBox groupBox)
  {
   foreach (var control in groupBox.Controls)
   {
    var checkBox = control as CheckBox;
    if (checkBox != null)
    {
     var tag = Convert.ToInt32(checkBox.Tag);
     if (tag < _deviceState.Cameras.Count)
     {
      checkBox.Visible = true;
      checkBox.Text = string.Format("IP{0}", (_deviceState.Cameras[tag].CameraIndex - 31).ToString("00"));
     }
    }
   }
  }

  /// <summary>
  /// Rebinds comboBoxEvents to the activated events only, each keyed by its 1-based position in
  /// Events. Example: if only Events[0] and Events[2] are activated, the list shows 1 and 3, so
  /// list index 1 maps to key 3. Every event's EventActivated must have a value, since .Value is
  /// read.
  /// </summary>
  private void PopulateEvents()
  {
   // With no events at all, the old binding stays in place, only the selection is cleared, and
   // _totalEventsSupported keeps its previous value.
   if (_deviceState.Events.Count == 0)
   {
    comboBoxEvents.SelectedIndex = -1;
    return;
   }

   // DataSource is cleared first so Items.Clear can run, because a bound combo box rejects direct
   // changes to Items.
   comboBoxEvents.DataSource = null;


   _totalEventsSupported = _deviceState.Events.Count;

   List<KeyValuePair<int, HikvisionMvStateDeviceEvent>> events = new List<KeyValuePair<int, HikvisionMvStateDeviceEvent>>();

   for (int i = 0; i < _totalEventsSupported; i++)
   {
    if (_deviceState.Events[i].EventActivated.Value)
    {
     events.Add(new KeyValuePair<int, HikvisionMvStateDeviceEvent>(i + 1, _deviceState.Events[i]));
    }
   }

   // DisplayMember is nulled while the list is rebound and set afterwards: the key is shown and
   // the event is the value.
   comboBoxEvents.DisplayMember = null;
   comboBoxEvents.Items.Clear();
   comboBoxEvents.DataSource = new BindingSource(events, null);
   comboBoxEvents.DisplayMember = "Key";
   comboBoxEvents.ValueMember = "Value";

  }

  /// <summary>
  /// Binds the priority names; each item's Key is its selected value.
  /// </summary>
  private void PopulateEventPriorities()
  {
   comboBoxEventPriority.DisplayMember = null;
   comboBoxEventPriority.DataSource = new BindingSource(MV7000EventPrioritiesTextConverter.Priorities, null);
   comboBoxEventPriority.DisplayMember = "Value";
   comboBoxEventPriority.ValueMember = "Key";
  }

  /// <summary>
  /// One output-mode list backs all three mode combos, each through its own BindingSource so their
  /// selections stay independent. Stored modes are item positions rather than keys: load and save
  /// both go through SelectedIndex.
  /// </summary>
  private void PopulateOutputActionModes()
  {
   comboBoxActivateOutputMode.DisplayMember = null;
   comboBoxActivateOutputMode.DataSource = new BindingSource(MV7000AlarmOutputModeTextConverter.AlarmOutputModes, null);
   comboBoxActivateOutputMode.DisplayMember = "Value";
   comboBoxActivateOutputMode.ValueMember = "Key";

   comboBoxCameraCallupMode.DisplayMember = null;
   comboBoxCameraCallupMode.DataSource = new BindingSource(MV7000AlarmOutputModeTextConverter.AlarmOutputModes, null);
   comboBoxCameraCallupMode.DisplayMember = "Value";
   comboBoxCameraCallupMode.ValueMember = "Key";

   comboBoxActivateBuzzerMode.DisplayMember = null;
   comboBoxActivateBuzzerMode.DataSource = new BindingSource(MV7000AlarmOutputModeTextConverter.AlarmOutputModes, null);
   comboBoxActivateBuzzerMode.DisplayMember = "Value";
   comboBoxActivateBuzzerMode.ValueMember = "Key";
  }

  /// <summary>
  /// Binds the mux layout names. LoadMuxDisplayCamerasDefaults and the validation unbox the
  /// selected value as MV7000MultiplexDisplayMode.
  /// </summary>
  private void PopulateMultiplexDisplay()
  {

   comboBoxMultiplexDisplay.DisplayMember = null;
   comboBoxMultiplexDisplay.DataSource = new BindingSource(MV7000MultiplexDisplayModeTextConverter.MultiplexDisplayModes, null);
   comboBoxMultiplexDisplay.DisplayMember = "Value";
   comboBoxMultiplexDisplay.ValueMember = "Key";
  }

  /// <summary>
  /// Lists the J1939 types still free for the shown event: keys 0–3 captioned "Type 1" to "Type 4",
  /// minus each type used by an event that is not explicitly deactivated. A type equal to the shown
  /// event's own J1939 type is kept. Example: events use types 0 and 2 and the shown event uses 2,
  /// so key 0 is removed and keys 1, 2 and 3 remain. If the shown event has no J1939 trigger, every
  /// used type is removed.
  /// </summary>
  private void PopulateJ1939InputType()
  {
   var j1939types = new List<KeyValuePair<int, string>>();
   for (int i = 0; i < 4; i++)
   {
    KeyValuePair<int, string> availableList = new KeyValuePair<int, string>(i, string.Format("Type {0}", (i + 1)));
    j1939types.Add(availableList);
   }

   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    // do not remove event that is being edited
    var eventstate = _deviceState.Events[i];
    // Only an explicit false skips an event; an event whose EventActivated is null still counts as
    // using its type.
    if (eventstate.EventActivated.HasValue && !eventstate.EventActivated.Value)
    {
     continue; // event is not activated
    }

    if (eventstate.TriggerJ1939InputEnabled.HasValue && eventstate.TriggerJ1939InputEnabled.Value && eventstate.J1939InputType.HasValue)
    {
     // Stored types outside 0–3 match no list entry, so they are ignored.
     if (eventstate.J1939InputType != 0 && eventstate.J1939InputType != 1 && eventstate.J1939InputType != 2 && eventstate.J1939InputType != 3)
     {
      continue; // invalid entry..ignore
     }

     if (_selectedEventState != null && _selectedEventState.TriggerJ1939InputEnabled.HasValue && _selectedEventState.TriggerJ1939InputEnabled.Value)
     {
      if (_selectedEventState.J1939InputType != eventstate.J1939InputType)
      {
       // Remove matches by value: KeyValuePair equality compares both the key and the text, so the
       // rebuilt pair finds the entry added above.
       j1939types.Remove(new KeyValuePair<int, string>(eventstate.J1939InputType.Value, string.Format("Type {0}", (eventstate.J1939InputType.Value + 1))));
      }
     }
     else
     {
      j1939types.Remove(new KeyValuePair<int, string>(eventstate.J1939InputType.Value, string.Format("Type {0}", (eventstate.J1939InputType.Value + 1))));
     }
    }
   }

   comboBoxJ1939InputType.DisplayMember = null;
   comboBoxJ1939InputType.DataSource = new BindingSource(j1939types, null);
   comboBoxJ1939InputType.DisplayMember = "Value";
   comboBoxJ1939InputType.ValueMember = "Key";
  }
  #endregion

  #region Load

  /// <summary>
  /// Runs when the control is first shown: texts first, then data.
  /// </summary>
  private void Mv7000DeviceConfigurationEventUi_Load(object sender, EventArgs e)
  {
   LocalizeControls();
   InitializeData();
  }

  /// <summary>
  /// Copies _selectedEventState into every control and then sets which controls are enabled; it
  /// does nothing when no event is selected. The input-channel and J1939 lists are rebuilt first,
  /// because which channels and types are free depends on the newly selected event. The stored
  /// channel and type can only be selected once they are in those lists.
  /// </summary>
  public void LoadData()
  {
   if (_selectedEventState == null) return;

   PopulateSelectedEventTriggerInput(false);
   PopulateJ1939InputType();
   LoadAlarmEventIdentificationSettings();
   LoadEventTriggerSettings();
   LoadOutputActionSettings();
   ManageControls(true);
  }

  private void LoadAlarmEventIdentificationSettings()
  {
   ConfigUtilities.SetValue(checkBoxEventActivated, _selectedEventState.EventActivated);
   ConfigUtilities.SetValue(checkBoxEventEnable, _selectedEventState.EventEnabled);
   ConfigUtilities.SetValue(checkBoxDisableIfActiveAtStartup, _selectedEventState.EventDisableOnStart);
   ConfigUtilities.SetValue(textBoxEventName, _selectedEventState.EventName);
   ConfigUtilities.SetValue(numericUpDownTriggerMaskDuration, _selectedEventState.EventTriggerMaskDuration);
   ConfigUtilities.SetValue(numericUpDownTriggerDelayDuration, 0);// Always load 0 for  now
   if (_selectedEventState.EventPriority != null)
   {
    // The priority combo keeps its previous selection when the event has no priority.
    comboBoxEventPriority.SelectedValue = (MV7000EventPriority)_selectedEventState.EventPriority.Value;
   }
  }

  /// <summary>
  /// Checks the radio button for each trigger flag that is true and selects that trigger's stored
  /// value. The buttons share groupBoxEventTrigger, so checking one clears the others; if several
  /// flags are true, the last one checked wins.
  /// </summary>
  private void LoadEventTriggerSettings()
  {
   if (_selectedEventState.TriggerInputEnabled != null && _selectedEventState.TriggerInputEnabled.Value)
   {
    radioButtonEventTriggerInput.Checked = true;
    ConfigUtilities.SetValue(comboBoxEventTriggerInput, _selectedEventState.AlarmInputChannel);
   }

   if (_selectedEventState.TriggerSpeedEnabled != null && _selectedEventState.TriggerSpeedEnabled.Value)
   {
    radioButtonSpeedAbove.Checked = true;
    ConfigUtilities.SetValue(numericUpDownSpeedAbove, _selectedEventState.TriggerSpeedValue);
   }

   if (_selectedEventState.TriggerImpactEnabled != null && _selectedEventState.TriggerImpactEnabled.Value)
   {
    radioButtonImpact.Checked = true;
   }

   if (_selectedEventState.TriggerAccelrationEnabled != null && _selectedEventState.TriggerAccelrationEnabled.Value)
   {
    radioButtonAcceleration.Checked = true;
   }

   if (_selectedEventState.TriggerJ1939InputEnabled != null && _selectedEventState.TriggerJ1939InputEnabled.Value)
   {
    radioButtonJ1939Input.Checked = true;
    ConfigUtilities.SetValue(comboBoxJ1939InputType, _selectedEventState.J1939InputType);
   }
  }

  /// <summary>
  /// Order matters here. Checking Activate Output fires its handler, which clears both alarm-out
  /// boxes, so the stored alarm-out values are applied only after the check boxes. Checking Camera
  /// Callup applies the mux default cameras, which LoadSelectedCameras overwrites at the end. Every
  /// flag read with .Value must have a value.
  /// </summary>
  private void LoadOutputActionSettings()
  {
   _isLoading = true;
   // load all the check boxes whether or not they are active
   checkBoxActivateBuzzer.Checked = _selectedEventState.ActivateBuzzerEnabled.Value;
   checkBoxActivateOutput.Checked = _selectedEventState.ActivateOutputEnabled.Value;
   checkBoxCameraCallup.Checked = _selectedEventState.CameraCallupEnabled.Value;
   checkBoxCreateProtectedVideo.Checked = _selectedEventState.ProtectVideoEnabled.Value;
   checkBoxActivateAlarmFramerate.Checked = _selectedEventState.ActivateAlarmFramerate.Value;
   ConfigUtilities.SetValue(checkBoxCycleDisplay, _selectedEventState.CycleDisplayEnabled);

   // Modes are cleared first, so an event with no stored mode shows none rather than the previous
   // event's mode.
   comboBoxActivateOutputMode.SelectedIndex = -1;
   comboBoxActivateBuzzerMode.SelectedIndex = -1;
   comboBoxCameraCallupMode.SelectedIndex = -1;

   if (_selectedEventState.MultiplexDisplay != null)
   {
    comboBoxMultiplexDisplay.SelectedValue = _selectedEventState.MultiplexDisplay;

   }

   if (_selectedEventState.ActivateOutputMode != null)
   {
    // The stored mode is used directly as a position in the output-mode list.
    comboBoxActivateOutputMode.SelectedIndex = _selectedEventState.ActivateOutputMode.Value;
   }

   if (_selectedEventState.ActivateBuzzerMode != null)
   {
    comboBoxActivateBuzzerMode.SelectedIndex = _selectedEventState.ActivateBuzzerMode.Value;
   }

   if (_selectedEventState.CameraCallupMode != null)
   {
    comboBoxCameraCallupMode.SelectedIndex = _selectedEventState.CameraCallupMode.Value;
   }

   ConfigUtilities.SetValue(checkBoxAlarmOut1, _selectedEventState.ActivateAlarmOut1);
   ConfigUtilities.SetValue(checkBoxAlarmOut2, _selectedEventState.ActivateAlarmOut2);
   ConfigUtilities.SetValue(numericUpDownPreAlarmDuration, _selectedEventState.PreAlarmDuration);
   ConfigUtilities.SetValue(numericUpDownPostAlarmDuration, _selectedEventState.PostAlarmDuration);
   ConfigUtilities.SetValue(numericUpDownActivateBuzzerTimeout, _selectedEventState.ActivateBuzzerTimeout);
   ConfigUtilities.SetValue(numericUpDownActivateOutputTimeout, _selectedEventState.ActivateOutputTimeout);
   ConfigUtilities.SetValue(numericUpDownCameraCallupTimeout, _selectedEventState.CameraCallupTimeout);
   ConfigUtilities.SetValue(checkBoxShutdownDVR, _selectedEventState.ShutdownDvrEnabled);

   //update enable control
   SetCameraCallUpSettings();
   // These are called explicitly because CheckedChanged fires only when a value actually changes.
   // Without them, a check box whose state matches the previous event's would leave its dependent
   // controls as they were.
   SetCreateProtectedVideo();

   // Protected cameras come from ActivatedEventRecordingCameras and callup cameras from
   // CycleDisplayCameras; both lists are indexed by CameraIndex.
   LoadSelectedCameras(groupBoxSelectProtectedCameras, _selectedEventState.ActivatedEventRecordingCameras);
   LoadSelectedCameras(groupBoxSelectCamerasCallup, _selectedEventState.CycleDisplayCameras);
   _isLoading = false;
  }

  /// <summary>
  /// Enables or disables the editing controls. With state false, every listed control is disabled.
  /// With true, each trigger option is enabled unless another event already holds it, and the
  /// trigger the shown event itself uses always stays enabled. Example: if another event has the
  /// speed trigger and the shown event uses an input, Speed Above and its value box are disabled.
  /// </summary>
  private void ManageControls(bool state)
  {
   checkBoxEventEnable.Enabled = state;
   // The startup check box follows the shutdown box, not state, so it is enabled whenever shutdown
   // is unchecked.
   UpdateDisableIfActiveAtStartup();
   comboBoxEvents.Enabled = state;
   textBoxEventName.Enabled = state;
   numericUpDownTriggerMaskDuration.Enabled = state;
   comboBoxEventPriority.Enabled = state;

   // Input
   radioButtonEventTriggerInput.Enabled = state;
   comboBoxEventTriggerInput.Enabled = state;

   // With state true, the input option stays enabled when the shown event already uses it.
   // Otherwise it is disabled once fourteen events use an input trigger.
   if (state &&
    _selectedEventState.TriggerInputEnabled != null &&
    _selectedEventState.TriggerInputEnabled.Value)
   {
    //do nothing
   }
   else if (state)
   {
    radioButtonEventTriggerInput.Enabled = !IsEventTriggerInputUsed();
    comboBoxEventTriggerInput.Enabled = radioButtonEventTriggerInput.Enabled;
   }

   // Speed Above
   radioButtonSpeedAbove.Enabled = state;
   numericUpDownSpeedAbove.Enabled = state;

   // Speed belongs to at most one event: any other event that is not explicitly deactivated and
   // has the speed trigger disables it here.
   if (state &&
    _selectedEventState.TriggerSpeedEnabled != null &&
    _selectedEventState.TriggerSpeedEnabled.Value)
   {
    //do nothing
   }
   else if (state)
   {
    radioButtonSpeedAbove.Enabled = !IsEventTriggerSpeedAboveUsed();
    numericUpDownSpeedAbove.Enabled = radioButtonSpeedAbove.Enabled;
   }

   //Impact
   radioButtonImpact.Enabled = state;
   if (state &&
    _selectedEventState.TriggerImpactEnabled != null &&
    _selectedEventState.TriggerImpactEnabled.Value)
   {
    //Do nothing
   }
   else if (state)
   {
    radioButtonImpact.Enabled = !IsEventTriggerImpactUsed();
   }

   //Acceleration
   radioButtonAcceleration.Enabled = state;
   if (state &&
    _selectedEventState.TriggerAccelrationEnabled != null &&
    _selectedEventState.TriggerAccelrationEnabled.Value)
   {
    //Do nothing
   }
   else if (state)
   {
    radioButtonAcceleration.Enabled = !IsEventTriggerAccelerationUsed();
   }

   //J1939
   radioButtonJ1939Input.Enabled = state;
   comboBoxJ1939InputType.Enabled = state;

   // J1939 is disabled for the shown event only when IsEventTriggerJ1939Used reports four types
   // taken.
   if (state)
   {
    var j1939TypesUsed = new List<KeyValuePair<int, string>>();
    if (state &&
     _selectedEventState.TriggerJ1939InputEnabled != null &&
     _selectedEventState.TriggerJ1939InputEnabled.Value)
    {
     //Do nothing
    }
    else if (state)
    {
     radioButtonJ1939Input.Enabled = !IsEventTriggerJ1939Used(ref j1939TypesUsed);
     comboBoxJ1939InputType.Enabled = radioButtonJ1939Input.Enabled;
    }
   }



   //Create Protected Video
   checkBoxCreateProtectedVideo.Enabled = state;
   checkBoxActivateAlarmFramerate.Enabled = state;

   //Camera Callup
   checkBoxCameraCallup.Enabled = state;

   //Cycle Display
   checkBoxCycleDisplay.Enabled = state;

   //Activate Output
   checkBoxActivateOutput.Enabled = state;

   //Activate Buzzer
   checkBoxActivateBuzzer.Enabled = state;

   //Shutdown DVR
   checkBoxShutdownDVR.Enabled = state;

   // When enabling, the dependent controls of protected video and camera callup are set again from
   // their check boxes.
   if (state)
   {
    SetCreateProtectedVideo();
    SetCameraCallUpSettings();
   }
  }
  #endregion

  #region Defaults
  /// <summary>
  /// Resets the identification and output-action controls. Trigger controls are not touched, so the
  /// add handler loads them separately afterwards.
  /// </summary>
  private void LoadDefaults()
  {
   LoadAlarmEventIdentificationSettingsDefault();
   LoadOutputActionSettingsDefault();
  }

  /// <summary>
  /// Sets a trigger mask of 120 s, a delay of 0 and the first priority. The name comes from the
  /// selected event when there is one, which after an add is the generated "New Event n".
  /// </summary>
  private void LoadAlarmEventIdentificationSettingsDefault()
  {
   checkBoxEventEnable.Checked = false;
   checkBoxDisableIfActiveAtStartup.Checked = false;
   ConfigUtilities.SetValue(numericUpDownTriggerMaskDuration, 120);
   ConfigUtilities.SetValue(numericUpDownTriggerDelayDuration, 0);
   if (comboBoxEventPriority.Items.Count > 0)
   {
    comboBoxEventPriority.SelectedIndex = 0;
   }

   if (_selectedEventState == null)
   {
    textBoxEventName.Text = string.Empty;
   }
   else
   {
    textBoxEventName.Text = _selectedEventState.EventName;
   }
  }

  /// <summary>
  /// Unchecks all output check boxes and puts each combo on its first item when it has any. The pre
  /// and post durations go to their Minimum, which is 0 since none is set, and the three timeouts
  /// go to TimeoutModeDefault.
  /// </summary>
  private void LoadOutputActionSettingsDefault()
  {
   checkBoxActivateBuzzer.Checked = false;
   checkBoxActivateOutput.Checked = false;
   checkBoxAlarmOut1.Checked = false;
   checkBoxAlarmOut2.Checked = false;
   checkBoxCameraCallup.Checked = false;
   checkBoxCreateProtectedVideo.Checked = false;
   checkBoxActivateAlarmFramerate.Checked = false;
   checkBoxShutdownDVR.Checked = false;
   checkBoxCycleDisplay.Checked = false;

   if (comboBoxActivateOutputMode.Items.Count > 0)
   {
    comboBoxActivateOutputMode.SelectedIndex = 0;
   }

   if (comboBoxActivateBuzzerMode.Items.Count > 0)
   {
    comboBoxActivateBuzzerMode.SelectedIndex = 0;
   }

   if (comboBoxCameraCallupMode.Items.Count > 0)
   {
    comboBoxCameraCallupMode.SelectedIndex = 0;
   }

   if (comboBoxMultiplexDisplay.Items.Count > 0)
   {
    comboBoxMultiplexDisplay.SelectedIndex = 0;
   }

   numericUpDownPreAlarmDuration.Value = numericUpDownPreAlarmDuration.Minimum;
   numericUpDownPostAlarmDuration.Value = numericUpDownPostAlarmDuration.Minimum;
   numericUpDownActivateBuzzerTimeout.Value = TimeoutModeDefault;
   numericUpDownActivateOutputTimeout.Value = TimeoutModeDefault;
   numericUpDownCameraCallupTimeout.Value = TimeoutModeDefault;
  }

  /// <summary>
  /// Keeps "Disable if Active at Startup" uneditable while Shutdown DVR is checked; the shutdown
  /// handler also ticks it, so shutdown forces that option on.
  /// </summary>
  private void UpdateDisableIfActiveAtStartup()
  {
   if (checkBoxShutdownDVR.Checked)
   {
    checkBoxDisableIfActiveAtStartup.Enabled = false;
   }
   else
   {
    checkBoxDisableIfActiveAtStartup.Enabled = true;
   }
  }
  #endregion

  #region Save Data
  /// <summary>
  /// Public entry point for the host to push the shown event's control values into the device
  /// state. It writes only _selectedEventState.
  /// </summary>
  public void SaveData()
  {
   SaveCurrentEvent();
  }

  /// <summary>
  /// Writes identification, trigger and output settings in that order; does nothing when no event
  /// is shown.
  /// </summary>
  protected void SaveCurrentEvent()
  {
   if (_selectedEventState == null) return;
   SaveAlarmEventIdentificationSettings();
   SaveEventTriggerSettings();
   SaveOutputActionSettings();
  }

  /// <summary>
  /// EventId comes from the list key at _currentevent, which is the event's 1-based position in
  /// Events. Example: if the shown event is Events[4], its key and EventId are 5. An event saved as
  /// not activated gets EventId 0. checkBoxEventActivated is hidden and set only by code.
  /// </summary>
  private void SaveAlarmEventIdentificationSettings()
  {
   _selectedEventState.EventActivated = ConfigUtilities.GetValue(checkBoxEventActivated);

   if (checkBoxEventActivated.Checked)
   {
    // _currentevent must index the current list; it is refreshed every time SelectedEvent is read.
    var listItem = (KeyValuePair<int, HikvisionMvStateDeviceEvent>)comboBoxEvents.Items[_currentevent];
    _selectedEventState.EventId = listItem.Key;
   }
   else
   {
    _selectedEventState.EventId = 0;
   }

   _selectedEventState.EventEnabled = ConfigUtilities.GetValue(checkBoxEventEnable);
   _selectedEventState.EventDisableOnStart = ConfigUtilities.GetValue(checkBoxDisableIfActiveAtStartup);
   _selectedEventState.EventName = ConfigUtilities.GetValue(textBoxEventName);
   _selectedEventState.EventTriggerMaskDuration = ConfigUtilities.GetValue(numericUpDownTriggerMaskDuration);
   _selectedEventState.EventTriggerDelayDuration = 0;// Always save 0 for now
   _selectedEventState.EventPriority = ConfigUtilities.GetValue(comboBoxEventPriority);
  }

  /// <summary>
  /// Every trigger flag is written from its radio button, and at most one button in the group is
  /// checked, so at most one flag ends up true. The channel, speed or J1939 type and
  /// EventTriggerType are written only for the checked trigger, so the other triggers keep what
  /// they held. With no button checked, EventTriggerType is unchanged.
  /// </summary>
  private void SaveEventTriggerSettings()
  {
   _selectedEventState.TriggerInputEnabled = ConfigUtilities.GetValue (radioButtonEventTriggerInput);
   if (radioButtonEventTriggerInput.Checked)
   {
    _selectedEventState.AlarmInputChannel = ConfigUtilities.GetValue(comboBoxEventTriggerInput);
    _selectedEventState.EventTriggerType = 0; // Digital Input
   }

   _selectedEventState.TriggerSpeedEnabled = ConfigUtilities.GetValue(radioButtonSpeedAbove);
   if (radioButtonSpeedAbove.Checked)
   {
    _selectedEventState.TriggerSpeedValue = ConfigUtilities.GetValue(numericUpDownSpeedAbove);
    _selectedEventState.EventTriggerType = 1; // Speed Above
   }

   _selectedEventState.TriggerImpactEnabled = ConfigUtilities.GetValue(radioButtonImpact);
   if (radioButtonImpact.Checked)
   {
    _selectedEventState.EventTriggerType = 3; // Impact
   }

   _selectedEventState.TriggerAccelrationEnabled = ConfigUtilities.GetValue(radioButtonAcceleration);
   if (radioButtonAcceleration.Checked)
   {
    _selectedEventState.EventTriggerType = 2; // Acceleration
   }

   _selectedEventState.TriggerJ1939InputEnabled = ConfigUtilities.GetValue(radioButtonJ1939Input);
   if (radioButtonJ1939Input.Checked)
   {
    _selectedEventState.J1939InputType = ConfigUtilities.GetValue(comboBoxJ1939InputType);
    _selectedEventState.EventTriggerType = 4; // J1939 Input
   }
  }

  /// <summary>
  /// Modes are saved as the combo's SelectedIndex, matching LoadOutputActionSettings, and are -1
  /// when no item is selected.
  /// </summary>
  private void SaveOutputActionSettings()
  {
   // use the main parameters: PreAlarmDuration and PostAlarmDuration
   _selectedEventState.PreAlarmDuration = ConfigUtilities.GetValue(numericUpDownPreAlarmDuration);
   _selectedEventState.PostAlarmDuration = ConfigUtilities.GetValue(numericUpDownPostAlarmDuration);

   _selectedEventState.ActivateBuzzerEnabled = ConfigUtilities.GetValue(checkBoxActivateBuzzer);
   _selectedEventState.ActivateBuzzerMode = comboBoxActivateBuzzerMode.SelectedIndex;
   _selectedEventState.ActivateBuzzerTimeout = ConfigUtilities.GetValue(numericUpDownActivateBuzzerTimeout);

   _selectedEventState.ActivateOutputEnabled = ConfigUtilities.GetValue(checkBoxActivateOutput);
   _selectedEventState.ActivateOutputMode = comboBoxActivateOutputMode.SelectedIndex;
   _selectedEventState.ActivateOutputTimeout = ConfigUtilities.GetValue(numericUpDownActivateOutputTimeout);
   _selectedEventState.ActivateAlarmOut1 = ConfigUtilities.GetValue(checkBoxAlarmOut1);
   _selectedEventState.ActivateAlarmOut2 = ConfigUtilities.GetValue(checkBoxAlarmOut2);

   _selectedEventState.ProtectVideoEnabled = ConfigUtilities.GetValue(checkBoxCreateProtectedVideo);

   _selectedEventState.ActivatedEventRecordingCameras = GetSelectedCameras(groupBoxSelectProtectedCameras);

   _selectedEventState.CameraCallupEnabled = ConfigUtilities.GetValue(checkBoxCameraCallup);
   _selectedEventState.CameraCallupMode = comboBoxCameraCallupMode.SelectedIndex;
   _selectedEventState.CameraCallupTimeout = ConfigUtilities.GetValue(numericUpDownCameraCallupTimeout);

   _selectedEventState.CycleDisplayEnabled = ConfigUtilities.GetValue(checkBoxCycleDisplay);

   //Mux Display shall not be null
   if (comboBoxMultiplexDisplay.SelectedValue != null)
   {
    // When the mux combo has no selection, MultiplexDisplay and CycleDisplayCameras both keep
    // their previous values.
    _selectedEventState.MultiplexDisplay = ConfigUtilities.GetValue(comboBoxMultiplexDisplay);
    _selectedEventState.CycleDisplayCameras = GetSelectedCameras(groupBoxSelectCamerasCallup);
   }

   _selectedEventState.ActivateAlarmFramerate = ConfigUtilities.GetValue(checkBoxActivateAlarmFramerate);
   _selectedEventState.ShutdownDvrEnabled = ConfigUtilities.GetValue(checkBoxShutdownDVR);
  }

  /// <summary>
  /// Returns 64 flags indexed by camera CameraIndex, not by check box position. Example: the box
  /// tagged 0, for a camera whose CameraIndex is 32, sets ipCam[32]. Hidden boxes leave their slots
  /// false. Every child of the group box is cast to CheckBox, and each CameraIndex must be below
  /// 64.
  /// </summary>
  private List<bool> GetSelectedCameras(GroupBox groupboxCtrl)
  {
   var ipCam = new List<bool>();
   for (int i = 0; i < 64; i++)
    ipCam.Add(false);

   foreach (var control in groupboxCtrl.Controls)
   {
    var checkBox = (CheckBox)control;
    if (checkBox.Visible)
    {
     var tag = Convert.ToInt32(checkBox.Tag);
     var analogIndex = _deviceState.Cameras[tag].CameraIndex;
     ipCam[analogIndex] = checkBox.Checked;
    }
   }
   return ipCam;
  }
  #endregion

  #region Validation
  /// <summary>
  /// Clears all error icons, then adds up the failures of each check. Icons stay on the failing
  /// controls, and true means nothing failed. It gates switching and adding events and refreshes
  /// the icons after a mux change.
  /// </summary>
  public bool IsValidData()
  {
   var invalidNum = 0;

   errorProvider.Clear();
   invalidNum += IsValidEventName;

   invalidNum += IsValidCameraCallup();
   return invalidNum == 0;
  }

  /// <summary>
  /// Passes when no events are listed. Otherwise, a name that is empty or only whitespace fails and
  /// marks the text box.
  /// </summary>
  private int IsValidEventName
  {
   get
   {
    if (comboBoxEvents.Items.Count == 0)
    {
     return 0;
    }
    if (string.IsNullOrEmpty(textBoxEventName.Text.Trim()))
    {
     errorProvider.SetError(textBoxEventName, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
     return 1;
    }
    return 0;
   }
  }

  //validate if the total selected checkbox equal to mux camera
  private int IsValidCameraCallup()
  {
   // Example: with 8 visible cameras, mux FourUp (4) and 3 checked, 4 != 3 and 3 < 8, so it fails;
   // with all 8 checked it passes even though 8 != 4. The mux combo must have a selection here,
   // since its value is unboxed to the enum.
   if (checkBoxCameraCallup.Checked)
   {
    int totalCheckedCameras = _cameraCallupList.Count(c => c.Checked);

    //get total of visible IP in case it doesn't support 16 cameras
    int totalVisibleCameras = _cameraCallupList.Count(c => c.Visible);

    //get max cameras from mux type
    int totalCameras = MaxCamerasFromMuxType((MV7000MultiplexDisplayMode)comboBoxMultiplexDisplay.SelectedValue);



    //ignore the error if all visible cameras are selected
    //ie. if dvr has 2 cameras and mux == 4  and the 2 cameras are selected, it shouldnt display the error
    if (totalCameras != totalCheckedCameras && totalCheckedCameras < totalVisibleCameras)
    {
     errorProvider.SetError(labelMultiplexDisplay, string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageWrongCamerasSelected), totalCameras));
     return 1;
    }
   }
   return 0;
  }

  /// <summary>
  /// True when every character is a letter, digit, whitespace, '@', '_', '-' or '.'; an empty
  /// string passes. Example: "Door_1" passes and "Door#1" fails at '#'.
  /// </summary>
  private bool IsValidEventNameText(string text)
  {
   foreach (var c in text)
   {
    if (!char.IsLetterOrDigit(c) && !char.IsWhiteSpace(c) &&
     !c.Equals('@') && !c.Equals('_') && !c.Equals('-') && !c.Equals('.'))
    {
     return false;
    }
   }
   return true;
  }
  #endregion

  #region UI Events

  /// <summary>
  /// Runs only for a user's choice, after the combo already shows the new item. Validation still
  /// checks the controls, which hold the previous event, and on failure the previous index is
  /// restored from _currentevent. The save must come before _selectedEventState is reassigned,
  /// since it writes into whatever that field points to; reading SelectedEvent then moves
  /// _currentevent to the new item.
  /// </summary>
  private void comboBoxEvents_SelectionChangeCommitted(object sender, EventArgs e)
  {
   if (!IsValidData())
   {
    comboBoxEvents.SelectedIndex = _currentevent;
    return;
   }

   SaveCurrentEvent();
   _selectedEventState = SelectedEvent;
   LoadData();
  }

  /// <summary>
  /// Activates the first event slot whose EventActivated is false, gives it the first free trigger
  /// and names it "New Event n" with n = slot + 1, so slot 3 becomes "New Event 4". The shown event
  /// is saved first. LoadNextAvailableEventTriggerInput runs before _selectedEventState changes,
  /// because it reads the shown event's channel. When no slot is free, only the buttons are
  /// refreshed.
  /// </summary>
  private void buttonAddEvent_Click(object sender, EventArgs e)
  {
   if (!IsValidData())
   {
    return;
   }
   try
   {
    for (int idx = 0; idx < _totalEventsSupported; idx++)
    {
     if (!_deviceState.Events[idx].EventActivated.Value)
     {
      if (comboBoxEvents.Items.Count > 0)
      {
       SaveCurrentEvent();
      }

      // The slot is still inactive at this point, so the usage checks inside do not count it.
      LoadNextAvailableEventTriggerInput(idx);
      _deviceState.Events[idx].EventActivated = true;
      _deviceState.Events[idx].EventName = string.Format("New Event {0}", idx + 1);

      PopulateEvents();

      comboBoxEvents.SelectedIndex = idx;
      _selectedEventState = SelectedEvent;
      checkBoxEventActivated.Checked = _selectedEventState.EventActivated.Value;

      // isAdding true selects the first free channel rather than a stored one.
      // LoadEventTriggerSettings applies the trigger chosen above at the end, after LoadDefaults,
      // which leaves the trigger controls alone.
      PopulateSelectedEventTriggerInput(true);
      PopulateJ1939InputType();
      LoadDefaults();
      ManageControls(true);
      LoadEventTriggerSettings();
      break;
     }
    }
    UpdateAddDeleteButtons();
   }
   catch (Exception ex)
   {
    string msg = ex.Message;
   }
  }

  /// <summary>
  /// Delete needs at least one listed event, and Add is disabled once every slot is activated.
  /// Example: with 21 events all activated, the count equals _totalEventsSupported and Add is
  /// disabled.
  /// </summary>
  private void UpdateAddDeleteButtons()
  {
   if (comboBoxEvents.Items.Count > 0)
   {
    buttonDeleteEvent.Enabled = true;
   }
   else
   {
    buttonDeleteEvent.Enabled = false;
   }

   if (comboBoxEvents.Items.Count == _totalEventsSupported)
   {
    buttonAddEvent.Enabled = false;
   }
   else
   {
    buttonAddEvent.Enabled = true;
   }
  }

  /// <summary>
  /// Returns the input's configured title, or the localized input text plus idx + 1 when the title
  /// is empty.
  /// </summary>
  protected string GetAlarmDigitalInputTitle(int idx)
  {
   var alarmTitle = _deviceState.AlarmsMv.InputsDigital[idx].AlarmTitle;
   if (string.IsNullOrEmpty(alarmTitle))
   {
    return string.Format("{0} {1}", CoordinatorText.GetText(TextId.MV7000ConfigurationLabelInput), idx + 1);
   }
   return alarmTitle;
  }

  /// <summary>
  /// Works like the digital version for analog inputs; the fallback number counts from 1 within the
  /// analog list.
  /// </summary>
  protected string GetAlarmAnalogInputTitle(int idx)
  {
   var alarmTitle = _deviceState.AlarmsMv.InputsAnalog[idx].AlarmTitle;
   if (string.IsNullOrEmpty(alarmTitle))
   {
    return string.Format("{0} {1}", CoordinatorText.GetText(TextId.MV7000ConfigurationLabelInput), idx + 1);
   }
   return alarmTitle;
  }


  /// <summary>
  /// Chooses the trigger for slot idx in a fixed order: a free input channel, then speed,
  /// acceleration, impact, and finally the lowest free J1939 type. All flags are cleared first, so
  /// at most one mode ends up set, and none is set if every mode is taken. With no shown event,
  /// input channel 1 is used directly.
  /// </summary>
  private void LoadNextAvailableEventTriggerInput(int idx) // reload the event trigger state to Digital Inputs
  {
   // Initialize all event triggers to false for this event in the case there are multiple event trigger modes set as true
   _deviceState.Events[idx].TriggerInputEnabled = false;
   _deviceState.Events[idx].TriggerSpeedEnabled = false;
   _deviceState.Events[idx].TriggerAccelrationEnabled = false;
   _deviceState.Events[idx].TriggerImpactEnabled = false;
   _deviceState.Events[idx].TriggerJ1939InputEnabled = false;

   if (_selectedEventState == null)
   {
    _deviceState.Events[idx].EventTriggerType = 0; // Digital Input
    _deviceState.Events[idx].TriggerInputEnabled = true;
    _deviceState.Events[idx].AlarmInputChannel = 1;
    return;
   }

   // The list holds the free channels plus the shown event's own channel, which is removed just
   // below so the new event cannot take it.
   var inputs = GetAvailableEventInputList(_selectedEventState.EventId.Value);

   //If the selected event is enabled, the input channel should be available from the list
   if (_selectedEventState.EventActivated.HasValue &&
    _selectedEventState.EventActivated.Value &&
    _selectedEventState.TriggerInputEnabled.HasValue &&
    _selectedEventState.TriggerInputEnabled.Value)
   {
    var alarmInputEnabled = Convert.ToInt32(_selectedEventState.AlarmInputChannel);
    // Find returns a default pair with key 0 when the channel is absent, and removing that pair
    // changes nothing because channel keys start at 1.
    var alarmInput = inputs.Find(m => m.Key == alarmInputEnabled);
    inputs.Remove(alarmInput);
   }

   if (inputs.Count > 0)
   {
    _deviceState.Events[idx].EventTriggerType = 0; // Digital Input
    _deviceState.Events[idx].TriggerInputEnabled = true;
    _deviceState.Events[idx].AlarmInputChannel = inputs[0].Key;
   }
   // if no digital events available and Trigger above speed is not used by another event (only one event is allowed)
   else if (!IsEventTriggerSpeedAboveUsed())
   {
    _deviceState.Events[idx].EventTriggerType = 1; // Speed Above
    _deviceState.Events[idx].TriggerSpeedEnabled = true;
    _deviceState.Events[idx].TriggerSpeedValue = 0;
   }
   else if (!IsEventTriggerAccelerationUsed())
   {
    _deviceState.Events[idx].EventTriggerType = 2; // Acceleration
    _deviceState.Events[idx].TriggerAccelrationEnabled = true;
   }
   else if (!IsEventTriggerImpactUsed())
   {
    _deviceState.Events[idx].EventTriggerType = 3; // Impact
    _deviceState.Events[idx].TriggerImpactEnabled = true;
   }
   else
   {
    var availableList = new List<KeyValuePair<int, string>>();
    if (!IsEventTriggerJ1939Used(ref availableList))
    {
     // Find yields a pair with null text for a type missing from the used list, so the first such
     // j is free. Example: with types 0 and 1 used, j = 2 is chosen.
     for (int j = 0; j < 4; j++)
     {
      if (availableList.Find(m => m.Key == j).Value == null)
      {
       _deviceState.Events[idx].EventTriggerType = 4; // J1939 Input
       _deviceState.Events[idx].J1939InputType = j;
       _deviceState.Events[idx].TriggerJ1939InputEnabled = true;
       break;
      }
     }
    }
   }
  }

  /// <summary>
  /// Refills the input-channel combo with the channels free for the shown event and selects one.
  /// _selectedEventState must not be null. A null EventActivated converts to false, so such an
  /// event gets the first channel rather than its stored one.
  /// </summary>
  private void PopulateSelectedEventTriggerInput(bool isAdding)
  {
   var inputsComboBox = GetAvailableEventInputList(-1);
   comboBoxEventTriggerInput.DisplayMember = null;
   comboBoxEventTriggerInput.DataSource = new BindingSource(inputsComboBox, null);
   comboBoxEventTriggerInput.DisplayMember = "Value";
   comboBoxEventTriggerInput.ValueMember = "Key";

   // On selection is set during loading
   if (Convert.ToBoolean(_selectedEventState.EventActivated) && !isAdding)
   {
    // Convert.ToInt32 turns a null channel into 0.
    var alarmInput = Convert.ToInt32(_selectedEventState.AlarmInputChannel);
    comboBoxEventTriggerInput.SelectedValue = alarmInput;
   }
   else if (comboBoxEventTriggerInput.Items.Count > 0)
   {
    comboBoxEventTriggerInput.SelectedIndex = 0;
   }
  }

  /// <summary>
  /// Provide a way to only display one Digital/Analog (if no digital) event trigger mode and 
  /// one event trigger mode for Speed/Acceleration/Impact/J1939 mode.
  /// The mode not selected will not be disabled if the other modes are used
  /// </summary>
  private List<KeyValuePair<int, string>> GetAvailableEventInputList(int ignoreEventId)
  {
   // Digital input i is keyed i + 1 and analog input i is keyed i + 13. A channel is left out when
   // an activated event (null counts as not activated) uses it as its input trigger, unless the
   // shown event has EventTriggerType 0 on that same channel. Null entries in the input lists are
   // skipped. Example: with 3 digital inputs, the shown event on channel 2 and another event on
   // channel 3, the result is channels 1 and 2.
   var availableList = new List<KeyValuePair<int, string>>();

   var events = _deviceState.Events;

   //Get digital inputs channels available
   for (int i = 0; i < _deviceState.AlarmsMv.InputsDigital.Count; i++)
   {
    bool isAvailable = true;

    //Loop for checking for available event input
    //Do not check against the current event if editing
    for (int e = 0; e < events.Count; e++)
    {
     var tempEvent = events[e];
     if (!tempEvent.EventActivated.HasValue ||
      !tempEvent.EventActivated.Value)
     {
      continue; // event is not activated
     }

     if (tempEvent.TriggerInputEnabled.HasValue &&
      tempEvent.TriggerInputEnabled.Value &&
      tempEvent.AlarmInputChannel == (i + 1))
     {
      isAvailable = false;
      break;
     }
    }

    //Do not check the current event being add/edit
    if (!isAvailable)
    {
     // _selectedEventState is read only when a channel is taken, so it must be set whenever any
     // event uses an input.
     if (!(_selectedEventState.EventTriggerType == 0 &&
      _selectedEventState.AlarmInputChannel.HasValue && (i + 1) == _selectedEventState.AlarmInputChannel.Value))
     {
      continue;
     }
    }

    if (_deviceState.AlarmsMv.InputsDigital[i] != null)
    {
     var alarmTitle = GetAlarmDigitalInputTitle(i);
     availableList.Add(new KeyValuePair<int, string>((i + 1), alarmTitle));
    }
   }

   //Get Analog inputs channels available
   for (int i = 0; i < _deviceState.AlarmsMv.InputsAnalog.Count; i++)
   {
    bool isAvailable = true;

    //Loop for checking for available event input
    //Do not check against the current event if editing
    for (int e = 0; e < events.Count; e++)
    {
     var tempEvent = events[e];
     if (!tempEvent.EventActivated.HasValue ||
      !tempEvent.EventActivated.Value)
     {
      continue; // event is not activated
     }

     if (tempEvent.TriggerInputEnabled.HasValue &&
      tempEvent.TriggerInputEnabled.Value &&
      tempEvent.AlarmInputChannel == (i + 13))
     {
      isAvailable = false;
      break;
     }
    }

    //Do not check the current event being add/edit
    if (!isAvailable)
    {
     if (!(_selectedEventState.EventTriggerType == 0 &&
      _selectedEventState.AlarmInputChannel.HasValue && (i + 13) == _selectedEventState.AlarmInputChannel.Value))
     {
      continue; // event is not available
     }
    }

    if (_deviceState.AlarmsMv.InputsAnalog[i] != null)
    {
     var alarmTitle = GetAlarmAnalogInputTitle(i);
     availableList.Add(new KeyValuePair<int, string>((i + 13), alarmTitle));
    }
   }
   return availableList;
  }

  /// <summary>
  /// Applies the default callup cameras for the new layout and refreshes the error icons. It is
  /// skipped during LoadOutputActionSettings and while no event is shown, which covers the list
  /// being bound at start-up.
  /// </summary>
  private void comboBoxMultiplexDisplay_SelectedIndexChanged(object sender, EventArgs e)
  {
   if (_selectedEventState == null || _isLoading) return;
   if (comboBoxMultiplexDisplay.SelectedIndex == -1) return;
   LoadMuxDisplayCamerasDefaults((MV7000MultiplexDisplayMode)comboBoxMultiplexDisplay.SelectedValue);
   IsValidData();
  }

  /// <summary>
  /// Any mode other than the six listed counts as one camera.
  /// </summary>
  protected int MaxCamerasFromMuxType(MV7000MultiplexDisplayMode displayType)
  {
   switch (displayType)
   {
    case MV7000MultiplexDisplayMode.FourUp: return 4;
    case MV7000MultiplexDisplayMode.SixUp: return 6;
    case MV7000MultiplexDisplayMode.EightUp: return 8;
    case MV7000MultiplexDisplayMode.NineUp: return 9;
    case MV7000MultiplexDisplayMode.TwelveUp: return 12;
    case MV7000MultiplexDisplayMode.SixteenthUp: return 16;
   }
   return 1;
  }

  /// <summary>
  /// Unchecks every box first, so hidden cameras read as unchecked, then sets each visible box from
  /// the list slot at its camera's CameraIndex. For callup boxes, every change fires
  /// AddCameratoMuxDisplay, which may uncheck a box beyond the mux capacity.
  /// </summary>
  private void LoadSelectedCameras(GroupBox groupboxCtrl, List<bool> selectedCameras)
  {
   foreach (var control in groupboxCtrl.Controls)// All unchecked
    {
     var checkBox = (CheckBox)control;
     checkBox.Checked = false;
    }

   foreach (var control in groupboxCtrl.Controls)
   {
    var checkBox = (CheckBox)control;
    if (checkBox.Visible)
    {
     var tag = Convert.ToInt32(checkBox.Tag);
     var analogIndex = _deviceState.Cameras[tag].CameraIndex;
     checkBox.Checked = selectedCameras[analogIndex];
    }
   }
  }

  /// <summary>
  /// Unchecks all sixteen callup boxes, then checks enabled boxes in IP01..IP16 order until the
  /// layout's camera count is reached. Example: FourUp with all boxes enabled checks IP01 to IP04.
  /// A box reports Enabled false while its group box is disabled, so then nothing is checked.
  /// </summary>
  private void LoadMuxDisplayCamerasDefaults(MV7000MultiplexDisplayMode displayType)
  {
   var noOfCameras = 0;
   var totalCheckBox = MaxCamerasFromMuxType(displayType);
   for (int i = 0; i < 16; i++)
   {
    _cameraCallupList[i].Checked = false;
   }
   for (int i = 0; i < 16; i++)
   {
    var checkBox = _cameraCallupList[i];
    if (!checkBox.Enabled) continue;
    Convert.ToInt32(checkBox.Tag);
    if (noOfCameras >= totalCheckBox) break;
    checkBox.Checked = true;
    noOfCameras++;
   }
  }

  private void checkBoxCreateProtectedVideo_CheckedChanged(object sender, EventArgs e)
  {
   SetCreateProtectedVideo();
  }

  /// <summary>
  /// Enables camera selection from the framerate box alone and reloads the stored protected
  /// cameras, so ticks not yet saved are dropped. _selectedEventState must be set.
  /// </summary>
  private void checkBoxActivateAlarmFramerate_CheckedChanged(object sender, EventArgs e)
  {
   groupBoxSelectProtectedCameras.Enabled = checkBoxActivateAlarmFramerate.Checked;
   LoadSelectedCameras(groupBoxSelectProtectedCameras, _selectedEventState.ActivatedEventRecordingCameras);
  }

  /// <summary>
  /// The pre and post durations and the framerate box follow Create Protected Video; camera
  /// selection needs both boxes checked.
  /// </summary>
  private void SetCreateProtectedVideo()
  {
   bool isChecked = checkBoxCreateProtectedVideo.Checked;
   numericUpDownPreAlarmDuration.Enabled = isChecked;
   numericUpDownPostAlarmDuration.Enabled = isChecked;
   checkBoxActivateAlarmFramerate.Enabled = isChecked;
   groupBoxSelectProtectedCameras.Enabled = checkBoxActivateAlarmFramerate.Checked & isChecked;
  }

  /// <summary>
  /// Turning callup on also applies the default cameras for the current mux layout, which must have
  /// a selection.
  /// </summary>
  private void checkBoxCameraCallup_CheckedChanged(object sender, EventArgs e)
  {
   SetCameraCallUpSettings();
   if (checkBoxCameraCallup.Checked)
   {
    LoadMuxDisplayCamerasDefaults((MV7000MultiplexDisplayMode)comboBoxMultiplexDisplay.SelectedValue);
   }
  }

  /// <summary>
  /// Enables the callup sub-controls together with Camera Callup, including the timeout whatever
  /// the mode; the mode change handler narrows the timeout afterwards.
  /// </summary>
  private void SetCameraCallUpSettings()
  {
   bool isChecked = checkBoxCameraCallup.Checked;
   checkBoxCycleDisplay.Enabled = isChecked;
   comboBoxCameraCallupMode.Enabled = isChecked;
   numericUpDownCameraCallupTimeout.Enabled = isChecked;
   comboBoxMultiplexDisplay.Enabled = isChecked;
   groupBoxSelectCamerasCallup.Enabled = isChecked;
  }

  private void checkBoxActivateOutput_CheckedChanged(object sender, EventArgs e)
  {
   SetActivateOutputSettings();
  }

  /// <summary>
  /// Each toggle clears both alarm outputs, so when loading they must be set after Activate Output.
  /// </summary>
  private void SetActivateOutputSettings()
  {
   bool isChecked = checkBoxActivateOutput.Checked;
   comboBoxActivateOutputMode.Enabled = isChecked;
   numericUpDownActivateOutputTimeout.Enabled = isChecked;
   checkBoxAlarmOut1.Checked = checkBoxAlarmOut2.Checked = false;
   checkBoxAlarmOut1.Enabled = isChecked;
   checkBoxAlarmOut2.Enabled = isChecked;
  }

  private void checkBoxActivateBuzzer_CheckedChanged(object sender, EventArgs e)
  {
   SetActivateBuzzerSettings();
  }

  private void SetActivateBuzzerSettings()
  {
   bool isChecked = checkBoxActivateBuzzer.Checked;
   comboBoxActivateBuzzerMode.Enabled = isChecked;
   numericUpDownActivateBuzzerTimeout.Enabled = isChecked;
  }

  /// <summary>
  /// Ticking shutdown also ticks the startup box; unticking shutdown leaves it ticked but editable
  /// again.
  /// </summary>
  private void checkBoxShutdownDVR_CheckedChanged(object sender, EventArgs e)
  {
   if (checkBoxShutdownDVR.Checked)
   {
    checkBoxDisableIfActiveAtStartup.Checked = true;
   }
   UpdateDisableIfActiveAtStartup();

  }

  /// <summary>
  /// The timeout is enabled only when the mode's displayed text equals the name of the Timeout enum
  /// value. The handler returns while nothing is selected or the combo is disabled.
  /// </summary>
  private void comboBoxCameraCallupMode_SelectedIndexChanged(object sender, EventArgs e)
  {
   if (comboBoxCameraCallupMode.SelectedItem == null) return;
   if (!comboBoxCameraCallupMode.Enabled) return;
   numericUpDownCameraCallupTimeout.Enabled =
    (comboBoxCameraCallupMode.Text == MV7000AlarmOutputMode.Timeout.ToString());
  }

  private void comboBoxActivateBuzzerMode_SelectedIndexChanged(object sender, EventArgs e)
  {
   if (comboBoxActivateBuzzerMode.SelectedItem == null) return;
   if (!comboBoxActivateBuzzerMode.Enabled) return;
   numericUpDownActivateBuzzerTimeout.Enabled =
    (comboBoxActivateBuzzerMode.Text == MV7000AlarmOutputMode.Timeout.ToString());
  }

  /// <summary>
  /// Unlike the buzzer and callup handlers, it does not return when the combo is disabled; instead
  /// the timeout also needs Activate Output checked.
  /// </summary>
  private void comboBoxActivateOutputMode_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (comboBoxActivateOutputMode.SelectedItem == null) return;
    numericUpDownActivateOutputTimeout.Enabled =
      (comboBoxActivateOutputMode.Text == MV7000AlarmOutputMode.Timeout.ToString() && checkBoxActivateOutput.Checked);
  }

  /// <summary>
  /// Each trigger radio button enables its own value control while it is checked.
  /// </summary>
  private void radioButtonJ1939Input_CheckedChanged(object sender, EventArgs e)
  {
   comboBoxJ1939InputType.Enabled = radioButtonJ1939Input.Checked;
  }

  private void radioButtonSpeedAbove_CheckedChanged(object sender, EventArgs e)
  {
   numericUpDownSpeedAbove.Enabled = radioButtonSpeedAbove.Checked;
  }

  private void radioButtonDigitalInput_CheckedChanged(object sender, EventArgs e)
  {
   comboBoxEventTriggerInput.Enabled = radioButtonEventTriggerInput.Checked;
  }

  private void radioButtonAnalogInput_CheckedChanged(object sender, EventArgs e)
  {

  }

  //Disable event and Save to device
  private void buttonDeleteEvent_Click(object sender, EventArgs e)
  {
   // Marks the shown event inactive, unnamed and disabled without saving pending edits, then
   // rebinds the list. If no events remain, the controls are reset and disabled; otherwise the
   // first remaining event is shown.
   if (_selectedEventState == null) return;

   checkBoxEventActivated.Checked = false;
   _selectedEventState.EventActivated = false;
   _selectedEventState.EventName = string.Empty;
   _selectedEventState.EventEnabled = false;

   PopulateEvents();
   if (comboBoxEvents.Items.Count == 0)
   {
    LoadDefaults();
    ManageControls(false);
    textBoxEventName.Text = string.Empty;
   }
   else
   {
    comboBoxEvents.SelectedIndex = 0;
    _selectedEventState = SelectedEvent;
    LoadData();
   }
   UpdateAddDeleteButtons();
  }

  private void buttonResetEvent_Click(object sender, EventArgs e)
  {
   // After OK, copies every event back from the initial snapshot by index, then rebuilds all lists
   // and the shown event. _deviceState.Events must have at least as many entries as the snapshot.
   if (DialogResult.Cancel ==
    MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset),
     CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset),
     MessageBoxButtons.OKCancel,
     MessageBoxIcon.Asterisk))
   {
    return;
   }
   for (int i = 0; i < _initialDeviceState.Events.Count; i++)
   {
    _deviceState.Events[i].CopyEvents(_initialDeviceState.Events[i]);
   }
   InitializeData();
   errorProvider.Clear();
  }

  #region Adding new Event Triggers
  /// <summary>
  /// Only 14 inputs accepted for Event Trigger mode.
  /// </summary>
  private bool LoadAvailableEventTriggerInput(int idx)
  {
   // Counts activated, input-triggered events other than slot idx and returns true when exactly 14
   // are found.
   int digitalInputCount = 0;
   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    if (i != idx)
    {
     var eventstate = _deviceState.Events[i];
     if (eventstate.EventActivated.HasValue &&
      eventstate.EventActivated.Value &&
      eventstate.TriggerInputEnabled.HasValue &&
      eventstate.TriggerInputEnabled.Value)
     {
      digitalInputCount++;
     }
    }
   }
   if (digitalInputCount == 14)
   {
    return true;
   }

   return false;
  }

  private bool IsEventTriggerInputUsed()
  {
   // Counts input-triggered events that are not explicitly deactivated, the shown one included;
   // true at exactly 14.
   int digitalInputCount = 0;
   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    var eventstate = _deviceState.Events[i];
    if (eventstate.EventActivated.HasValue && !eventstate.EventActivated.Value)
    {
     continue;
    }
    if (eventstate.TriggerInputEnabled.HasValue && eventstate.TriggerInputEnabled.Value)
    {
     digitalInputCount++;
    }
   }
   if (digitalInputCount == 14)
   {
    return true;
   }

   return false;
  }

  private bool IsEventTriggerSpeedAboveUsed()
  {
   // True when any event that is not explicitly deactivated uses the speed trigger.
   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    var eventstate = _deviceState.Events[i];
    if (eventstate.EventActivated.HasValue &&
     !eventstate.EventActivated.Value)
    {
     continue;
    }
    if (eventstate.TriggerSpeedEnabled.HasValue &&
     eventstate.TriggerSpeedEnabled.Value)
    {
     return true;
    }
   }
   return false;
  }

  private bool IsEventTriggerJ1939Used(ref List<KeyValuePair<int, string>> j1939TypesUsed)
  {
   // Replaces the passed list with the valid types (0–3) used by events that are not explicitly
   // deactivated, and returns true when it holds four entries.
   j1939TypesUsed = new List<KeyValuePair<int, string>>();
   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    var eventstate = _deviceState.Events[i];
    if (eventstate.EventActivated.HasValue &&
     !eventstate.EventActivated.Value)
    {
     continue;
    }
    if (eventstate.TriggerJ1939InputEnabled.HasValue && eventstate.TriggerJ1939InputEnabled.Value && eventstate.J1939InputType.HasValue)
    {
     if (eventstate.J1939InputType != 0 && eventstate.J1939InputType != 1 && eventstate.J1939InputType != 2 && eventstate.J1939InputType != 3)
     {
      continue; // invalid entry..ignore
     }
     j1939TypesUsed.Add(new KeyValuePair<int, string>(
      eventstate.J1939InputType.Value, string.Format("Type {0}", (eventstate.J1939InputType + 1))));
    }
   }
   if (j1939TypesUsed.Count == 4)
   {
    return true;
   }

   return false;
  }

  private bool IsEventTriggerImpactUsed()
  {
   // True when any event that is not explicitly deactivated uses the impact trigger.
   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    var eventstate = _deviceState.Events[i];
    if (eventstate.EventActivated.HasValue &&
     !eventstate.EventActivated.Value)
    {
     continue;
    }
    if (eventstate.TriggerImpactEnabled.HasValue && eventstate.TriggerImpactEnabled.Value)
    {
     return true;
    }
   }
   return false;
  }

  private bool IsEventTriggerAccelerationUsed()
  {
   // True when any event that is not explicitly deactivated uses the acceleration trigger.
   for (int i = 0; i < _deviceState.Events.Count; i++)
   {
    var eventstate = _deviceState.Events[i];
    if (eventstate.EventActivated.HasValue &&
     !eventstate.EventActivated.Value)
    {
     continue;
    }
    if (eventstate.TriggerAccelrationEnabled.HasValue &&
     eventstate.TriggerAccelrationEnabled.Value)
    {
     return true;
    }
   }
   return false;
  }
  #endregion

  #region Additional Validations


  protected bool IsEnableCameraInMuxDisplay()
  {
   // Counts enabled, checked callup boxes and returns false only when they exceed the layout's
   // camera count. Example: FourUp with five checked returns false.
   int totalCheckBox = MaxCamerasFromMuxType((MV7000MultiplexDisplayMode)comboBoxMultiplexDisplay.SelectedValue);
   int noOfCameras = 0;
   foreach (var control in groupBoxSelectCamerasCallup.Controls)
   {
    var checkBox = (CheckBox)control;
    if (checkBox.Enabled && checkBox.Checked) noOfCameras++;
   }
   return noOfCameras > totalCheckBox ? false : true;
  }

  private void AddCameratoMuxDisplay(CheckBox ipCam)
  {
   // Only a box that was just checked is tested. If it pushes the count past the layout, it is
   // unchecked again; that change re-enters here but stops at the Checked test. Example: FourUp
   // with IP01–IP04 checked, ticking IP05 unchecks it.
   if (!ipCam.Enabled) return;
   if (!ipCam.Checked) return;
   ipCam.Checked = IsEnableCameraInMuxDisplay();
  }


  /// <summary>
  /// Each callup box handler passes its own box to the capacity check.
  /// </summary>
  private void checkBoxIP01Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP01Callup);
  }

  private void checkBoxIP02Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP02Callup);
  }

  private void checkBoxIP03Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP03Callup);
  }

  private void checkBoxIP04Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP04Callup);
  }

  private void checkBoxIP05Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP05Callup);
  }

  private void checkBoxIP06Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP06Callup);
  }

  private void checkBoxIP07Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP07Callup);
  }

  private void checkBoxIP08Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP08Callup);
  }

  private void checkBoxIP09Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP09Callup);
  }

  private void checkBoxIP10Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP10Callup);
  }

  private void checkBoxIP11Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP11Callup);
  }

  private void checkBoxIP12Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP12Callup);
  }

  private void checkBoxIP13Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP13Callup);
  }

  private void checkBoxIP14Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP14Callup);
  }

  private void checkBoxIP15Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP15Callup);
  }

  private void checkBoxIP16Callup_CheckedChanged(object sender, EventArgs e)
  {
   AddCameratoMuxDisplay(checkBoxIP16Callup);
  }

  #endregion
  #endregion
  #endregion

  #region WindowsFormDesignerGenerated Code
  ///<summary>Clean up any resources being used.</summary>
  protected override void Dispose(bool disposing)
  {
   // Disposing components also disposes the ErrorProvider, which was created inside that
   // container.
   if (disposing && components != null)
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  ///<summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  ///</summary>
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
   this.tabPageConfigEvent = new System.Windows.Forms.TabPage();
   this.buttonAddEvent = new System.Windows.Forms.Button();
   this.buttonDeleteEvent = new System.Windows.Forms.Button();
   this.buttonResetEvent = new System.Windows.Forms.Button();
   this.groupBoxEventTrigger = new System.Windows.Forms.GroupBox();
   this.comboBoxJ1939InputType = new System.Windows.Forms.ComboBox();
   this.radioButtonJ1939Input = new System.Windows.Forms.RadioButton();
   this.radioButtonAcceleration = new System.Windows.Forms.RadioButton();
   this.radioButtonImpact = new System.Windows.Forms.RadioButton();
   this.labelmph = new System.Windows.Forms.Label();
   this.numericUpDownSpeedAbove = new System.Windows.Forms.NumericUpDown();
   this.radioButtonSpeedAbove = new System.Windows.Forms.RadioButton();
   this.comboBoxEventTriggerInput = new System.Windows.Forms.ComboBox();
   this.radioButtonEventTriggerInput = new System.Windows.Forms.RadioButton();
   this.groupBoxOutputActions = new System.Windows.Forms.GroupBox();
   this.groupBoxActivateOutput = new System.Windows.Forms.GroupBox();
   this.comboBoxActivateOutputMode = new System.Windows.Forms.ComboBox();
   this.labelActivateOutputMode = new System.Windows.Forms.Label();
   this.numericUpDownActivateOutputTimeout = new System.Windows.Forms.NumericUpDown();
   this.checkBoxActivateOutput = new System.Windows.Forms.CheckBox();
   this.labelActivateoutputTimeout = new System.Windows.Forms.Label();
   this.checkBoxAlarmOut1 = new System.Windows.Forms.CheckBox();
   this.checkBoxAlarmOut2 = new System.Windows.Forms.CheckBox();
   this.groupBoxRecord = new System.Windows.Forms.GroupBox();
   this.groupBoxSelectProtectedCameras = new System.Windows.Forms.GroupBox();
   this.checkBoxIP16Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP15Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP14Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP13Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP12Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP11Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP10Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP09Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP08Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP07Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP06Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP05Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP04Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP03Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP02Video = new System.Windows.Forms.CheckBox();
   this.checkBoxIP01Video = new System.Windows.Forms.CheckBox();
   this.checkBoxActivateAlarmFramerate = new System.Windows.Forms.CheckBox();
   this.checkBoxCreateProtectedVideo = new System.Windows.Forms.CheckBox();
   this.numericUpDownPreAlarmDuration = new System.Windows.Forms.NumericUpDown();
   this.labelPrecedeAlarmDuration = new System.Windows.Forms.Label();
   this.labelPrecedeAlarmDurationMin = new System.Windows.Forms.Label();
   this.labelPostAlarmDuration = new System.Windows.Forms.Label();
   this.numericUpDownPostAlarmDuration = new System.Windows.Forms.NumericUpDown();
   this.labelPostAlarmDurationMin = new System.Windows.Forms.Label();
   this.groupBoxHandleType = new System.Windows.Forms.GroupBox();
   this.checkBoxShutdownDVR = new System.Windows.Forms.CheckBox();
   this.groupBoxCameraCallup = new System.Windows.Forms.GroupBox();
   this.groupBoxSelectCamerasCallup = new System.Windows.Forms.GroupBox();
   this.checkBoxIP16Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP15Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP14Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP13Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP12Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP11Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP10Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP09Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP08Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP07Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP06Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP05Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP04Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP03Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP02Callup = new System.Windows.Forms.CheckBox();
   this.checkBoxIP01Callup = new System.Windows.Forms.CheckBox();
   this.labelCameraCallupTimeout = new System.Windows.Forms.Label();
   this.numericUpDownCameraCallupTimeout = new System.Windows.Forms.NumericUpDown();
   this.labelCameraCallupMode = new System.Windows.Forms.Label();
   this.comboBoxCameraCallupMode = new System.Windows.Forms.ComboBox();
   this.checkBoxCameraCallup = new System.Windows.Forms.CheckBox();
   this.checkBoxCycleDisplay = new System.Windows.Forms.CheckBox();
   this.labelMultiplexDisplay = new System.Windows.Forms.Label();
   this.comboBoxMultiplexDisplay = new System.Windows.Forms.ComboBox();
   this.labelBuzzerMode = new System.Windows.Forms.Label();
   this.labelBuzTimeoutSec = new System.Windows.Forms.Label();
   this.numericUpDownActivateBuzzerTimeout = new System.Windows.Forms.NumericUpDown();
   this.comboBoxActivateBuzzerMode = new System.Windows.Forms.ComboBox();
   this.checkBoxActivateBuzzer = new System.Windows.Forms.CheckBox();
   this.groupBoxAlarmEventIdentification = new System.Windows.Forms.GroupBox();
   this.checkBoxEventActivated = new System.Windows.Forms.CheckBox();
   this.comboBoxEventPriority = new System.Windows.Forms.ComboBox();
   this.labelEventPriority = new System.Windows.Forms.Label();
   this.labelTriggerDelayDurationSec = new System.Windows.Forms.Label();
   this.numericUpDownTriggerDelayDuration = new System.Windows.Forms.NumericUpDown();
   this.labelTriggerDelayDuration = new System.Windows.Forms.Label();
   this.labelTriggerMaskDurationSec = new System.Windows.Forms.Label();
   this.numericUpDownTriggerMaskDuration = new System.Windows.Forms.NumericUpDown();
   this.labelTriggerMaskDuration = new System.Windows.Forms.Label();
   this.checkBoxDisableIfActiveAtStartup = new System.Windows.Forms.CheckBox();
   this.textBoxEventName = new System.Windows.Forms.TextBox();
   this.labelEventName = new System.Windows.Forms.Label();
   this.comboBoxEvents = new System.Windows.Forms.ComboBox();
   this.labelEventSelected = new System.Windows.Forms.Label();
   this.checkBoxEventEnable = new System.Windows.Forms.CheckBox();
   this.tabControlEvents = new System.Windows.Forms.TabControl();
   ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
   this.tabPageConfigEvent.SuspendLayout();
   this.groupBoxEventTrigger.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedAbove)).BeginInit();
   this.groupBoxOutputActions.SuspendLayout();
   this.groupBoxActivateOutput.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivateOutputTimeout)).BeginInit();
   this.groupBoxRecord.SuspendLayout();
   this.groupBoxSelectProtectedCameras.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreAlarmDuration)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostAlarmDuration)).BeginInit();
   this.groupBoxHandleType.SuspendLayout();
   this.groupBoxCameraCallup.SuspendLayout();
   this.groupBoxSelectCamerasCallup.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCameraCallupTimeout)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivateBuzzerTimeout)).BeginInit();
   this.groupBoxAlarmEventIdentification.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerDelayDuration)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerMaskDuration)).BeginInit();
   this.tabControlEvents.SuspendLayout();
   this.SuspendLayout();
   // 
   // errorProvider
   // 
   this.errorProvider.ContainerControl = this;
   // 
   // tabPageConfigEvent
   // 
   this.tabPageConfigEvent.Controls.Add(this.buttonAddEvent);
   this.tabPageConfigEvent.Controls.Add(this.buttonDeleteEvent);
   this.tabPageConfigEvent.Controls.Add(this.buttonResetEvent);
   this.tabPageConfigEvent.Controls.Add(this.groupBoxEventTrigger);
   this.tabPageConfigEvent.Controls.Add(this.groupBoxOutputActions);
   this.tabPageConfigEvent.Controls.Add(this.groupBoxAlarmEventIdentification);
   this.tabPageConfigEvent.Location = new System.Drawing.Point(4, 22);
   this.tabPageConfigEvent.Name = "tabPageConfigEvent";
   this.tabPageConfigEvent.Padding = new System.Windows.Forms.Padding(3);
   this.tabPageConfigEvent.Size = new System.Drawing.Size(775, 607);
   this.tabPageConfigEvent.TabIndex = 0;
   this.tabPageConfigEvent.Text = "Configure Event";
   this.tabPageConfigEvent.UseVisualStyleBackColor = true;
   // 
   // buttonAddEvent
   // 
   this.buttonAddEvent.Location = new System.Drawing.Point(18, 408);
   this.buttonAddEvent.Name = "buttonAddEvent";
   this.buttonAddEvent.Size = new System.Drawing.Size(82, 23);
   this.buttonAddEvent.TabIndex = 10;
   this.buttonAddEvent.Text = "Add Event";
   this.buttonAddEvent.UseVisualStyleBackColor = true;
   this.buttonAddEvent.Click += new System.EventHandler(this.buttonAddEvent_Click);
   // 
   // buttonDeleteEvent
   // 
   this.buttonDeleteEvent.Location = new System.Drawing.Point(106, 408);
   this.buttonDeleteEvent.Name = "buttonDeleteEvent";
   this.buttonDeleteEvent.Size = new System.Drawing.Size(82, 23);
   this.buttonDeleteEvent.TabIndex = 9;
   this.buttonDeleteEvent.Text = "Delete Event";
   this.buttonDeleteEvent.UseVisualStyleBackColor = true;
   this.buttonDeleteEvent.Click += new System.EventHandler(this.buttonDeleteEvent_Click);
   // 
   // buttonResetEvent
   // 
   this.buttonResetEvent.Location = new System.Drawing.Point(18, 446);
   this.buttonResetEvent.Name = "buttonResetEvent";
   this.buttonResetEvent.Size = new System.Drawing.Size(82, 23);
   this.buttonResetEvent.TabIndex = 8;
   this.buttonResetEvent.Text = "Reset Event";
   this.buttonResetEvent.UseVisualStyleBackColor = true;
   this.buttonResetEvent.Click += new System.EventHandler(this.buttonResetEvent_Click);
   // 
   // groupBoxEventTrigger
   // 
   this.groupBoxEventTrigger.Controls.Add(this.comboBoxJ1939InputType);
   this.groupBoxEventTrigger.Controls.Add(this.radioButtonJ1939Input);
   this.groupBoxEventTrigger.Controls.Add(this.radioButtonAcceleration);
   this.groupBoxEventTrigger.Controls.Add(this.radioButtonImpact);
   this.groupBoxEventTrigger.Controls.Add(this.labelmph);
   this.groupBoxEventTrigger.Controls.Add(this.numericUpDownSpeedAbove);
   this.groupBoxEventTrigger.Controls.Add(this.radioButtonSpeedAbove);
   this.groupBoxEventTrigger.Controls.Add(this.comboBoxEventTriggerInput);
   this.groupBoxEventTrigger.Controls.Add(this.radioButtonEventTriggerInput);
   this.groupBoxEventTrigger.Location = new System.Drawing.Point(9, 133);
   this.groupBoxEventTrigger.Name = "groupBoxEventTrigger";
   this.groupBoxEventTrigger.Size = new System.Drawing.Size(234, 246);
   this.groupBoxEventTrigger.TabIndex = 4;
   this.groupBoxEventTrigger.TabStop = false;
   this.groupBoxEventTrigger.Text = "Event Trigger";
   // 
   // comboBoxJ1939InputType
   // 
   this.comboBoxJ1939InputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxJ1939InputType.Enabled = false;
   this.comboBoxJ1939InputType.FormattingEnabled = true;
   this.comboBoxJ1939InputType.Location = new System.Drawing.Point(112, 89);
   this.comboBoxJ1939InputType.Name = "comboBoxJ1939InputType";
   this.comboBoxJ1939InputType.Size = new System.Drawing.Size(107, 21);
   this.comboBoxJ1939InputType.TabIndex = 9;
   // 
   // radioButtonJ1939Input
   // 
   this.radioButtonJ1939Input.AutoEllipsis = true;
   this.radioButtonJ1939Input.Location = new System.Drawing.Point(9, 89);
   this.radioButtonJ1939Input.Name = "radioButtonJ1939Input";
   this.radioButtonJ1939Input.Size = new System.Drawing.Size(99, 17);
   this.radioButtonJ1939Input.TabIndex = 7;
   this.radioButtonJ1939Input.TabStop = true;
   this.radioButtonJ1939Input.Text = "J1939 Input";
   this.radioButtonJ1939Input.UseVisualStyleBackColor = true;
   this.radioButtonJ1939Input.CheckedChanged += new System.EventHandler(this.radioButtonJ1939Input_CheckedChanged);
   // 
   // radioButtonAcceleration
   // 
   this.radioButtonAcceleration.AutoEllipsis = true;
   this.radioButtonAcceleration.Location = new System.Drawing.Point(9, 128);
   this.radioButtonAcceleration.Name = "radioButtonAcceleration";
   this.radioButtonAcceleration.Size = new System.Drawing.Size(90, 17);
   this.radioButtonAcceleration.TabIndex = 6;
   this.radioButtonAcceleration.TabStop = true;
   this.radioButtonAcceleration.Text = "Acceleration";
   this.radioButtonAcceleration.UseVisualStyleBackColor = true;
   // 
   // radioButtonImpact
   // 
   this.radioButtonImpact.AutoEllipsis = true;
   this.radioButtonImpact.Location = new System.Drawing.Point(9, 162);
   this.radioButtonImpact.Name = "radioButtonImpact";
   this.radioButtonImpact.Size = new System.Drawing.Size(90, 17);
   this.radioButtonImpact.TabIndex = 5;
   this.radioButtonImpact.TabStop = true;
   this.radioButtonImpact.Text = "Impact";
   this.radioButtonImpact.UseVisualStyleBackColor = true;
   // 
   // labelmph
   // 
   this.labelmph.AutoEllipsis = true;
   this.labelmph.Location = new System.Drawing.Point(187, 61);
   this.labelmph.Name = "labelmph";
   this.labelmph.Size = new System.Drawing.Size(40, 13);
   this.labelmph.TabIndex = 4;
   this.labelmph.Text = "Mp/h";
   // 
   // numericUpDownSpeedAbove
   // 
   this.numericUpDownSpeedAbove.Enabled = false;
   this.numericUpDownSpeedAbove.Location = new System.Drawing.Point(112, 54);
   this.numericUpDownSpeedAbove.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
   this.numericUpDownSpeedAbove.Name = "numericUpDownSpeedAbove";
   this.numericUpDownSpeedAbove.Size = new System.Drawing.Size(70, 20);
   this.numericUpDownSpeedAbove.TabIndex = 3;
   // 
   // radioButtonSpeedAbove
   // 
   this.radioButtonSpeedAbove.AutoEllipsis = true;
   this.radioButtonSpeedAbove.Location = new System.Drawing.Point(9, 54);
   this.radioButtonSpeedAbove.Name = "radioButtonSpeedAbove";
   this.radioButtonSpeedAbove.Size = new System.Drawing.Size(90, 17);
   this.radioButtonSpeedAbove.TabIndex = 2;
   this.radioButtonSpeedAbove.TabStop = true;
   this.radioButtonSpeedAbove.Text = "Speed Above";
   this.radioButtonSpeedAbove.UseVisualStyleBackColor = true;
   this.radioButtonSpeedAbove.CheckedChanged += new System.EventHandler(this.radioButtonSpeedAbove_CheckedChanged);
   // 
   // comboBoxEventTriggerInput
   // 
   this.comboBoxEventTriggerInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxEventTriggerInput.Enabled = false;
   this.comboBoxEventTriggerInput.FormattingEnabled = true;
   this.comboBoxEventTriggerInput.Location = new System.Drawing.Point(112, 15);
   this.comboBoxEventTriggerInput.Name = "comboBoxEventTriggerInput";
   this.comboBoxEventTriggerInput.Size = new System.Drawing.Size(109, 21);
   this.comboBoxEventTriggerInput.TabIndex = 1;
   // 
   // radioButtonEventTriggerInput
   // 
   this.radioButtonEventTriggerInput.AutoEllipsis = true;
   this.radioButtonEventTriggerInput.Location = new System.Drawing.Point(9, 19);
   this.radioButtonEventTriggerInput.Name = "radioButtonEventTriggerInput";
   this.radioButtonEventTriggerInput.Size = new System.Drawing.Size(90, 17);
   this.radioButtonEventTriggerInput.TabIndex = 0;
   this.radioButtonEventTriggerInput.TabStop = true;
   this.radioButtonEventTriggerInput.Text = "Input";
   this.radioButtonEventTriggerInput.UseVisualStyleBackColor = true;
   this.radioButtonEventTriggerInput.CheckedChanged += new System.EventHandler(this.radioButtonDigitalInput_CheckedChanged);
   // 
   // groupBoxOutputActions
   // 
   this.groupBoxOutputActions.Controls.Add(this.groupBoxActivateOutput);
   this.groupBoxOutputActions.Controls.Add(this.groupBoxRecord);
   this.groupBoxOutputActions.Controls.Add(this.groupBoxHandleType);
   this.groupBoxOutputActions.Controls.Add(this.groupBoxCameraCallup);
   this.groupBoxOutputActions.Controls.Add(this.labelBuzzerMode);
   this.groupBoxOutputActions.Controls.Add(this.labelBuzTimeoutSec);
   this.groupBoxOutputActions.Controls.Add(this.numericUpDownActivateBuzzerTimeout);
   this.groupBoxOutputActions.Controls.Add(this.comboBoxActivateBuzzerMode);
   this.groupBoxOutputActions.Controls.Add(this.checkBoxActivateBuzzer);
   this.groupBoxOutputActions.Location = new System.Drawing.Point(249, 133);
   this.groupBoxOutputActions.Name = "groupBoxOutputActions";
   this.groupBoxOutputActions.Size = new System.Drawing.Size(520, 470);
   this.groupBoxOutputActions.TabIndex = 3;
   this.groupBoxOutputActions.TabStop = false;
   this.groupBoxOutputActions.Text = "Output Actions";
   // 
   // groupBoxActivateOutput
   // 
   this.groupBoxActivateOutput.Controls.Add(this.comboBoxActivateOutputMode);
   this.groupBoxActivateOutput.Controls.Add(this.labelActivateOutputMode);
   this.groupBoxActivateOutput.Controls.Add(this.numericUpDownActivateOutputTimeout);
   this.groupBoxActivateOutput.Controls.Add(this.checkBoxActivateOutput);
   this.groupBoxActivateOutput.Controls.Add(this.labelActivateoutputTimeout);
   this.groupBoxActivateOutput.Controls.Add(this.checkBoxAlarmOut1);
   this.groupBoxActivateOutput.Controls.Add(this.checkBoxAlarmOut2);
   this.groupBoxActivateOutput.Location = new System.Drawing.Point(6, 42);
   this.groupBoxActivateOutput.Name = "groupBoxActivateOutput";
   this.groupBoxActivateOutput.Size = new System.Drawing.Size(508, 51);
   this.groupBoxActivateOutput.TabIndex = 52;
   this.groupBoxActivateOutput.TabStop = false;
   // 
   // comboBoxActivateOutputMode
   // 
   this.comboBoxActivateOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxActivateOutputMode.Enabled = false;
   this.comboBoxActivateOutputMode.FormattingEnabled = true;
   this.comboBoxActivateOutputMode.Location = new System.Drawing.Point(202, 12);
   this.comboBoxActivateOutputMode.Name = "comboBoxActivateOutputMode";
   this.comboBoxActivateOutputMode.Size = new System.Drawing.Size(94, 21);
   this.comboBoxActivateOutputMode.TabIndex = 12;
   this.comboBoxActivateOutputMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxActivateOutputMode_SelectedIndexChanged);
   // 
   // labelActivateOutputMode
   // 
   this.labelActivateOutputMode.AutoEllipsis = true;
   this.labelActivateOutputMode.Location = new System.Drawing.Point(146, 15);
   this.labelActivateOutputMode.Name = "labelActivateOutputMode";
   this.labelActivateOutputMode.Size = new System.Drawing.Size(50, 12);
   this.labelActivateOutputMode.TabIndex = 11;
   this.labelActivateOutputMode.Text = "Mode:";
   // 
   // numericUpDownActivateOutputTimeout
   // 
   this.numericUpDownActivateOutputTimeout.Enabled = false;
   this.numericUpDownActivateOutputTimeout.Location = new System.Drawing.Point(302, 12);
   this.numericUpDownActivateOutputTimeout.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
   this.numericUpDownActivateOutputTimeout.Name = "numericUpDownActivateOutputTimeout";
   this.numericUpDownActivateOutputTimeout.Size = new System.Drawing.Size(56, 20);
   this.numericUpDownActivateOutputTimeout.TabIndex = 13;
   this.numericUpDownActivateOutputTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
   // 
   // checkBoxActivateOutput
   // 
   this.checkBoxActivateOutput.AutoEllipsis = true;
   this.checkBoxActivateOutput.Location = new System.Drawing.Point(6, 10);
   this.checkBoxActivateOutput.Name = "checkBoxActivateOutput";
   this.checkBoxActivateOutput.Size = new System.Drawing.Size(125, 17);
   this.checkBoxActivateOutput.TabIndex = 2;
   this.checkBoxActivateOutput.Text = "Activate Output";
   this.checkBoxActivateOutput.UseVisualStyleBackColor = true;
   this.checkBoxActivateOutput.CheckedChanged += new System.EventHandler(this.checkBoxActivateOutput_CheckedChanged);
   // 
   // labelActivateoutputTimeout
   // 
   this.labelActivateoutputTimeout.AutoEllipsis = true;
   this.labelActivateoutputTimeout.Location = new System.Drawing.Point(359, 17);
   this.labelActivateoutputTimeout.Name = "labelActivateoutputTimeout";
   this.labelActivateoutputTimeout.Size = new System.Drawing.Size(24, 13);
   this.labelActivateoutputTimeout.TabIndex = 14;
   this.labelActivateoutputTimeout.Text = "sec";
   // 
   // checkBoxAlarmOut1
   // 
   this.checkBoxAlarmOut1.AutoSize = true;
   this.checkBoxAlarmOut1.Enabled = false;
   this.checkBoxAlarmOut1.Location = new System.Drawing.Point(403, 13);
   this.checkBoxAlarmOut1.Name = "checkBoxAlarmOut1";
   this.checkBoxAlarmOut1.Size = new System.Drawing.Size(98, 17);
   this.checkBoxAlarmOut1.TabIndex = 15;
   this.checkBoxAlarmOut1.Text = "ALARMOUT01";
   this.checkBoxAlarmOut1.UseVisualStyleBackColor = true;
   // 
   // checkBoxAlarmOut2
   // 
   this.checkBoxAlarmOut2.AutoSize = true;
   this.checkBoxAlarmOut2.Enabled = false;
   this.checkBoxAlarmOut2.Location = new System.Drawing.Point(403, 30);
   this.checkBoxAlarmOut2.Name = "checkBoxAlarmOut2";
   this.checkBoxAlarmOut2.Size = new System.Drawing.Size(98, 17);
   this.checkBoxAlarmOut2.TabIndex = 16;
   this.checkBoxAlarmOut2.Text = "ALARMOUT02";
   this.checkBoxAlarmOut2.UseVisualStyleBackColor = true;
   // 
   // groupBoxRecord
   // 
   this.groupBoxRecord.Controls.Add(this.groupBoxSelectProtectedCameras);
   this.groupBoxRecord.Controls.Add(this.checkBoxActivateAlarmFramerate);
   this.groupBoxRecord.Controls.Add(this.checkBoxCreateProtectedVideo);
   this.groupBoxRecord.Controls.Add(this.numericUpDownPreAlarmDuration);
   this.groupBoxRecord.Controls.Add(this.labelPrecedeAlarmDuration);
   this.groupBoxRecord.Controls.Add(this.labelPrecedeAlarmDurationMin);
   this.groupBoxRecord.Controls.Add(this.labelPostAlarmDuration);
   this.groupBoxRecord.Controls.Add(this.numericUpDownPostAlarmDuration);
   this.groupBoxRecord.Controls.Add(this.labelPostAlarmDurationMin);
   this.groupBoxRecord.Location = new System.Drawing.Point(6, 95);
   this.groupBoxRecord.Name = "groupBoxRecord";
   this.groupBoxRecord.Size = new System.Drawing.Size(508, 184);
   this.groupBoxRecord.TabIndex = 51;
   this.groupBoxRecord.TabStop = false;
   // 
   // groupBoxSelectProtectedCameras
   // 
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP16Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP15Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP14Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP13Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP12Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP11Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP10Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP09Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP08Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP07Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP06Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP05Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP04Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP03Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP02Video);
   this.groupBoxSelectProtectedCameras.Controls.Add(this.checkBoxIP01Video);
   this.groupBoxSelectProtectedCameras.Location = new System.Drawing.Point(32, 103);
   this.groupBoxSelectProtectedCameras.Name = "groupBoxSelectProtectedCameras";
   this.groupBoxSelectProtectedCameras.Size = new System.Drawing.Size(448, 73);
   this.groupBoxSelectProtectedCameras.TabIndex = 88;
   this.groupBoxSelectProtectedCameras.TabStop = false;
   this.groupBoxSelectProtectedCameras.Text = "Select Cameras";
   // 
   // checkBoxIP16Video
   // 
   this.checkBoxIP16Video.AutoEllipsis = true;
   this.checkBoxIP16Video.Location = new System.Drawing.Point(384, 42);
   this.checkBoxIP16Video.Name = "checkBoxIP16Video";
   this.checkBoxIP16Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP16Video.TabIndex = 15;
   this.checkBoxIP16Video.Tag = "15";
   this.checkBoxIP16Video.Text = "IP16";
   this.checkBoxIP16Video.UseVisualStyleBackColor = true;
   this.checkBoxIP16Video.Visible = false;
   // 
   // checkBoxIP15Video
   // 
   this.checkBoxIP15Video.AutoEllipsis = true;
   this.checkBoxIP15Video.Location = new System.Drawing.Point(333, 42);
   this.checkBoxIP15Video.Name = "checkBoxIP15Video";
   this.checkBoxIP15Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP15Video.TabIndex = 14;
   this.checkBoxIP15Video.Tag = "14";
   this.checkBoxIP15Video.Text = "IP15";
   this.checkBoxIP15Video.UseVisualStyleBackColor = true;
   this.checkBoxIP15Video.Visible = false;
   // 
   // checkBoxIP14Video
   // 
   this.checkBoxIP14Video.AutoEllipsis = true;
   this.checkBoxIP14Video.Location = new System.Drawing.Point(279, 42);
   this.checkBoxIP14Video.Name = "checkBoxIP14Video";
   this.checkBoxIP14Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP14Video.TabIndex = 13;
   this.checkBoxIP14Video.Tag = "13";
   this.checkBoxIP14Video.Text = "IP14";
   this.checkBoxIP14Video.UseVisualStyleBackColor = true;
   this.checkBoxIP14Video.Visible = false;
   // 
   // checkBoxIP13Video
   // 
   this.checkBoxIP13Video.AutoEllipsis = true;
   this.checkBoxIP13Video.Location = new System.Drawing.Point(225, 42);
   this.checkBoxIP13Video.Name = "checkBoxIP13Video";
   this.checkBoxIP13Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP13Video.TabIndex = 12;
   this.checkBoxIP13Video.Tag = "12";
   this.checkBoxIP13Video.Text = "IP13";
   this.checkBoxIP13Video.UseVisualStyleBackColor = true;
   this.checkBoxIP13Video.Visible = false;
   // 
   // checkBoxIP12Video
   // 
   this.checkBoxIP12Video.AutoEllipsis = true;
   this.checkBoxIP12Video.Location = new System.Drawing.Point(174, 42);
   this.checkBoxIP12Video.Name = "checkBoxIP12Video";
   this.checkBoxIP12Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP12Video.TabIndex = 11;
   this.checkBoxIP12Video.Tag = "11";
   this.checkBoxIP12Video.Text = "IP12";
   this.checkBoxIP12Video.UseVisualStyleBackColor = true;
   this.checkBoxIP12Video.Visible = false;
   // 
   // checkBoxIP11Video
   // 
   this.checkBoxIP11Video.AutoEllipsis = true;
   this.checkBoxIP11Video.Location = new System.Drawing.Point(121, 42);
   this.checkBoxIP11Video.Name = "checkBoxIP11Video";
   this.checkBoxIP11Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP11Video.TabIndex = 10;
   this.checkBoxIP11Video.Tag = "10";
   this.checkBoxIP11Video.Text = "IP11";
   this.checkBoxIP11Video.UseVisualStyleBackColor = true;
   this.checkBoxIP11Video.Visible = false;
   // 
   // checkBoxIP10Video
   // 
   this.checkBoxIP10Video.AutoEllipsis = true;
   this.checkBoxIP10Video.Location = new System.Drawing.Point(67, 42);
   this.checkBoxIP10Video.Name = "checkBoxIP10Video";
   this.checkBoxIP10Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP10Video.TabIndex = 9;
   this.checkBoxIP10Video.Tag = "9";
   this.checkBoxIP10Video.Text = "IP10";
   this.checkBoxIP10Video.UseVisualStyleBackColor = true;
   this.checkBoxIP10Video.Visible = false;
   // 
   // checkBoxIP09Video
   // 
   this.checkBoxIP09Video.AutoEllipsis = true;
   this.checkBoxIP09Video.Location = new System.Drawing.Point(13, 42);
   this.checkBoxIP09Video.Name = "checkBoxIP09Video";
   this.checkBoxIP09Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP09Video.TabIndex = 8;
   this.checkBoxIP09Video.Tag = "8";
   this.checkBoxIP09Video.Text = "IP09";
   this.checkBoxIP09Video.UseVisualStyleBackColor = true;
   this.checkBoxIP09Video.Visible = false;
   // 
   // checkBoxIP08Video
   // 
   this.checkBoxIP08Video.AutoEllipsis = true;
   this.checkBoxIP08Video.Location = new System.Drawing.Point(384, 19);
   this.checkBoxIP08Video.Name = "checkBoxIP08Video";
   this.checkBoxIP08Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP08Video.TabIndex = 7;
   this.checkBoxIP08Video.Tag = "7";
   this.checkBoxIP08Video.Text = "IP08";
   this.checkBoxIP08Video.UseVisualStyleBackColor = true;
   this.checkBoxIP08Video.Visible = false;
   // 
   // checkBoxIP07Video
   // 
   this.checkBoxIP07Video.AutoEllipsis = true;
   this.checkBoxIP07Video.Location = new System.Drawing.Point(333, 19);
   this.checkBoxIP07Video.Name = "checkBoxIP07Video";
   this.checkBoxIP07Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP07Video.TabIndex = 6;
   this.checkBoxIP07Video.Tag = "6";
   this.checkBoxIP07Video.Text = "IP07";
   this.checkBoxIP07Video.UseVisualStyleBackColor = true;
   this.checkBoxIP07Video.Visible = false;
   // 
   // checkBoxIP06Video
   // 
   this.checkBoxIP06Video.AutoEllipsis = true;
   this.checkBoxIP06Video.Location = new System.Drawing.Point(279, 19);
   this.checkBoxIP06Video.Name = "checkBoxIP06Video";
   this.checkBoxIP06Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP06Video.TabIndex = 5;
   this.checkBoxIP06Video.Tag = "5";
   this.checkBoxIP06Video.Text = "IP06";
   this.checkBoxIP06Video.UseVisualStyleBackColor = true;
   this.checkBoxIP06Video.Visible = false;
   // 
   // checkBoxIP05Video
   // 
   this.checkBoxIP05Video.AutoEllipsis = true;
   this.checkBoxIP05Video.Location = new System.Drawing.Point(225, 19);
   this.checkBoxIP05Video.Name = "checkBoxIP05Video";
   this.checkBoxIP05Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP05Video.TabIndex = 4;
   this.checkBoxIP05Video.Tag = "4";
   this.checkBoxIP05Video.Text = "IP05";
   this.checkBoxIP05Video.UseVisualStyleBackColor = true;
   this.checkBoxIP05Video.Visible = false;
   // 
   // checkBoxIP04Video
   // 
   this.checkBoxIP04Video.AutoEllipsis = true;
   this.checkBoxIP04Video.Location = new System.Drawing.Point(174, 19);
   this.checkBoxIP04Video.Name = "checkBoxIP04Video";
   this.checkBoxIP04Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP04Video.TabIndex = 3;
   this.checkBoxIP04Video.Tag = "3";
   this.checkBoxIP04Video.Text = "IP04";
   this.checkBoxIP04Video.UseVisualStyleBackColor = true;
   this.checkBoxIP04Video.Visible = false;
   // 
   // checkBoxIP03Video
   // 
   this.checkBoxIP03Video.AutoEllipsis = true;
   this.checkBoxIP03Video.Location = new System.Drawing.Point(121, 19);
   this.checkBoxIP03Video.Name = "checkBoxIP03Video";
   this.checkBoxIP03Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP03Video.TabIndex = 2;
   this.checkBoxIP03Video.Tag = "2";
   this.checkBoxIP03Video.Text = "IP03";
   this.checkBoxIP03Video.UseVisualStyleBackColor = true;
   this.checkBoxIP03Video.Visible = false;
   // 
   // checkBoxIP02Video
   // 
   this.checkBoxIP02Video.AutoEllipsis = true;
   this.checkBoxIP02Video.Location = new System.Drawing.Point(67, 19);
   this.checkBoxIP02Video.Name = "checkBoxIP02Video";
   this.checkBoxIP02Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP02Video.TabIndex = 1;
   this.checkBoxIP02Video.Tag = "1";
   this.checkBoxIP02Video.Text = "IP02";
   this.checkBoxIP02Video.UseVisualStyleBackColor = true;
   this.checkBoxIP02Video.Visible = false;
   // 
   // checkBoxIP01Video
   // 
   this.checkBoxIP01Video.AutoEllipsis = true;
   this.checkBoxIP01Video.Location = new System.Drawing.Point(13, 19);
   this.checkBoxIP01Video.Name = "checkBoxIP01Video";
   this.checkBoxIP01Video.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP01Video.TabIndex = 0;
   this.checkBoxIP01Video.Tag = "0";
   this.checkBoxIP01Video.Text = "IP01";
   this.checkBoxIP01Video.UseVisualStyleBackColor = true;
   this.checkBoxIP01Video.Visible = false;
   // 
   // checkBoxActivateAlarmFramerate
   // 
   this.checkBoxActivateAlarmFramerate.AutoEllipsis = true;
   this.checkBoxActivateAlarmFramerate.Enabled = false;
   this.checkBoxActivateAlarmFramerate.Location = new System.Drawing.Point(32, 80);
   this.checkBoxActivateAlarmFramerate.Name = "checkBoxActivateAlarmFramerate";
   this.checkBoxActivateAlarmFramerate.Size = new System.Drawing.Size(200, 17);
   this.checkBoxActivateAlarmFramerate.TabIndex = 7;
   this.checkBoxActivateAlarmFramerate.Text = "Activate Alarm Framerate";
   this.checkBoxActivateAlarmFramerate.UseVisualStyleBackColor = true;
   this.checkBoxActivateAlarmFramerate.CheckedChanged += new System.EventHandler(this.checkBoxActivateAlarmFramerate_CheckedChanged);
   // 
   // checkBoxCreateProtectedVideo
   // 
   this.checkBoxCreateProtectedVideo.AutoEllipsis = true;
   this.checkBoxCreateProtectedVideo.Location = new System.Drawing.Point(6, 11);
   this.checkBoxCreateProtectedVideo.Name = "checkBoxCreateProtectedVideo";
   this.checkBoxCreateProtectedVideo.Size = new System.Drawing.Size(169, 17);
   this.checkBoxCreateProtectedVideo.TabIndex = 3;
   this.checkBoxCreateProtectedVideo.Text = "Create Protected Video";
   this.checkBoxCreateProtectedVideo.UseVisualStyleBackColor = true;
   this.checkBoxCreateProtectedVideo.CheckedChanged += new System.EventHandler(this.checkBoxCreateProtectedVideo_CheckedChanged);
   // 
   // numericUpDownPreAlarmDuration
   // 
   this.numericUpDownPreAlarmDuration.Enabled = false;
   this.numericUpDownPreAlarmDuration.Location = new System.Drawing.Point(191, 26);
   this.numericUpDownPreAlarmDuration.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
   this.numericUpDownPreAlarmDuration.Name = "numericUpDownPreAlarmDuration";
   this.numericUpDownPreAlarmDuration.Size = new System.Drawing.Size(48, 20);
   this.numericUpDownPreAlarmDuration.TabIndex = 2;
   // 
   // labelPrecedeAlarmDuration
   // 
   this.labelPrecedeAlarmDuration.AutoEllipsis = true;
   this.labelPrecedeAlarmDuration.Location = new System.Drawing.Point(29, 31);
   this.labelPrecedeAlarmDuration.Name = "labelPrecedeAlarmDuration";
   this.labelPrecedeAlarmDuration.Size = new System.Drawing.Size(156, 13);
   this.labelPrecedeAlarmDuration.TabIndex = 1;
   this.labelPrecedeAlarmDuration.Text = "Precede Alarm Duration:";
   // 
   // labelPrecedeAlarmDurationMin
   // 
   this.labelPrecedeAlarmDurationMin.AutoSize = true;
   this.labelPrecedeAlarmDurationMin.Location = new System.Drawing.Point(239, 33);
   this.labelPrecedeAlarmDurationMin.Name = "labelPrecedeAlarmDurationMin";
   this.labelPrecedeAlarmDurationMin.Size = new System.Drawing.Size(23, 13);
   this.labelPrecedeAlarmDurationMin.TabIndex = 3;
   this.labelPrecedeAlarmDurationMin.Text = "min";
   // 
   // labelPostAlarmDuration
   // 
   this.labelPostAlarmDuration.AutoEllipsis = true;
   this.labelPostAlarmDuration.Location = new System.Drawing.Point(29, 56);
   this.labelPostAlarmDuration.Name = "labelPostAlarmDuration";
   this.labelPostAlarmDuration.Size = new System.Drawing.Size(156, 13);
   this.labelPostAlarmDuration.TabIndex = 4;
   this.labelPostAlarmDuration.Text = "Post Alarm Duration:";
   // 
   // numericUpDownPostAlarmDuration
   // 
   this.numericUpDownPostAlarmDuration.Enabled = false;
   this.numericUpDownPostAlarmDuration.Location = new System.Drawing.Point(191, 54);
   this.numericUpDownPostAlarmDuration.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
   this.numericUpDownPostAlarmDuration.Name = "numericUpDownPostAlarmDuration";
   this.numericUpDownPostAlarmDuration.Size = new System.Drawing.Size(48, 20);
   this.numericUpDownPostAlarmDuration.TabIndex = 5;
   // 
   // labelPostAlarmDurationMin
   // 
   this.labelPostAlarmDurationMin.AutoSize = true;
   this.labelPostAlarmDurationMin.Location = new System.Drawing.Point(239, 60);
   this.labelPostAlarmDurationMin.Name = "labelPostAlarmDurationMin";
   this.labelPostAlarmDurationMin.Size = new System.Drawing.Size(23, 13);
   this.labelPostAlarmDurationMin.TabIndex = 6;
   this.labelPostAlarmDurationMin.Text = "min";
   // 
   // groupBoxHandleType
   // 
   this.groupBoxHandleType.Controls.Add(this.checkBoxShutdownDVR);
   this.groupBoxHandleType.Location = new System.Drawing.Point(6, 427);
   this.groupBoxHandleType.Name = "groupBoxHandleType";
   this.groupBoxHandleType.Size = new System.Drawing.Size(508, 40);
   this.groupBoxHandleType.TabIndex = 8;
   this.groupBoxHandleType.TabStop = false;
   // 
   // checkBoxShutdownDVR
   // 
   this.checkBoxShutdownDVR.AutoEllipsis = true;
   this.checkBoxShutdownDVR.Location = new System.Drawing.Point(6, 15);
   this.checkBoxShutdownDVR.Name = "checkBoxShutdownDVR";
   this.checkBoxShutdownDVR.Size = new System.Drawing.Size(125, 17);
   this.checkBoxShutdownDVR.TabIndex = 35;
   this.checkBoxShutdownDVR.Text = "Shutdown DVR";
   this.checkBoxShutdownDVR.UseVisualStyleBackColor = true;
   this.checkBoxShutdownDVR.CheckedChanged += new System.EventHandler(this.checkBoxShutdownDVR_CheckedChanged);
   // 
   // groupBoxCameraCallup
   // 
   this.groupBoxCameraCallup.Controls.Add(this.groupBoxSelectCamerasCallup);
   this.groupBoxCameraCallup.Controls.Add(this.labelCameraCallupTimeout);
   this.groupBoxCameraCallup.Controls.Add(this.numericUpDownCameraCallupTimeout);
   this.groupBoxCameraCallup.Controls.Add(this.labelCameraCallupMode);
   this.groupBoxCameraCallup.Controls.Add(this.comboBoxCameraCallupMode);
   this.groupBoxCameraCallup.Controls.Add(this.checkBoxCameraCallup);
   this.groupBoxCameraCallup.Controls.Add(this.checkBoxCycleDisplay);
   this.groupBoxCameraCallup.Controls.Add(this.labelMultiplexDisplay);
   this.groupBoxCameraCallup.Controls.Add(this.comboBoxMultiplexDisplay);
   this.groupBoxCameraCallup.Location = new System.Drawing.Point(6, 275);
   this.groupBoxCameraCallup.Name = "groupBoxCameraCallup";
   this.groupBoxCameraCallup.Size = new System.Drawing.Size(508, 152);
   this.groupBoxCameraCallup.TabIndex = 40;
   this.groupBoxCameraCallup.TabStop = false;
   // 
   // groupBoxSelectCamerasCallup
   // 
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP16Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP15Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP14Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP13Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP12Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP11Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP10Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP09Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP08Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP07Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP06Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP05Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP04Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP03Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP02Callup);
   this.groupBoxSelectCamerasCallup.Controls.Add(this.checkBoxIP01Callup);
   this.groupBoxSelectCamerasCallup.Location = new System.Drawing.Point(35, 70);
   this.groupBoxSelectCamerasCallup.Name = "groupBoxSelectCamerasCallup";
   this.groupBoxSelectCamerasCallup.Size = new System.Drawing.Size(448, 73);
   this.groupBoxSelectCamerasCallup.TabIndex = 87;
   this.groupBoxSelectCamerasCallup.TabStop = false;
   this.groupBoxSelectCamerasCallup.Text = "Select Cameras";
   // 
   // checkBoxIP16Callup
   // 
   this.checkBoxIP16Callup.AutoEllipsis = true;
   this.checkBoxIP16Callup.Location = new System.Drawing.Point(384, 42);
   this.checkBoxIP16Callup.Name = "checkBoxIP16Callup";
   this.checkBoxIP16Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP16Callup.TabIndex = 15;
   this.checkBoxIP16Callup.Tag = "15";
   this.checkBoxIP16Callup.Text = "IP16";
   this.checkBoxIP16Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP16Callup.Visible = false;
   this.checkBoxIP16Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP16Callup_CheckedChanged);
   // 
   // checkBoxIP15Callup
   // 
   this.checkBoxIP15Callup.AutoEllipsis = true;
   this.checkBoxIP15Callup.Location = new System.Drawing.Point(333, 42);
   this.checkBoxIP15Callup.Name = "checkBoxIP15Callup";
   this.checkBoxIP15Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP15Callup.TabIndex = 14;
   this.checkBoxIP15Callup.Tag = "14";
   this.checkBoxIP15Callup.Text = "IP15";
   this.checkBoxIP15Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP15Callup.Visible = false;
   this.checkBoxIP15Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP15Callup_CheckedChanged);
   // 
   // checkBoxIP14Callup
   // 
   this.checkBoxIP14Callup.AutoEllipsis = true;
   this.checkBoxIP14Callup.Location = new System.Drawing.Point(279, 42);
   this.checkBoxIP14Callup.Name = "checkBoxIP14Callup";
   this.checkBoxIP14Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP14Callup.TabIndex = 13;
   this.checkBoxIP14Callup.Tag = "13";
   this.checkBoxIP14Callup.Text = "IP14";
   this.checkBoxIP14Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP14Callup.Visible = false;
   this.checkBoxIP14Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP14Callup_CheckedChanged);
   // 
   // checkBoxIP13Callup
   // 
   this.checkBoxIP13Callup.AutoEllipsis = true;
   this.checkBoxIP13Callup.Location = new System.Drawing.Point(225, 42);
   this.checkBoxIP13Callup.Name = "checkBoxIP13Callup";
   this.checkBoxIP13Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP13Callup.TabIndex = 12;
   this.checkBoxIP13Callup.Tag = "12";
   this.checkBoxIP13Callup.Text = "IP13";
   this.checkBoxIP13Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP13Callup.Visible = false;
   this.checkBoxIP13Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP13Callup_CheckedChanged);
   // 
   // checkBoxIP12Callup
   // 
   this.checkBoxIP12Callup.AutoEllipsis = true;
   this.checkBoxIP12Callup.Location = new System.Drawing.Point(174, 42);
   this.checkBoxIP12Callup.Name = "checkBoxIP12Callup";
   this.checkBoxIP12Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP12Callup.TabIndex = 11;
   this.checkBoxIP12Callup.Tag = "11";
   this.checkBoxIP12Callup.Text = "IP12";
   this.checkBoxIP12Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP12Callup.Visible = false;
   this.checkBoxIP12Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP12Callup_CheckedChanged);
   // 
   // checkBoxIP11Callup
   // 
   this.checkBoxIP11Callup.AutoEllipsis = true;
   this.checkBoxIP11Callup.Location = new System.Drawing.Point(121, 42);
   this.checkBoxIP11Callup.Name = "checkBoxIP11Callup";
   this.checkBoxIP11Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP11Callup.TabIndex = 10;
   this.checkBoxIP11Callup.Tag = "10";
   this.checkBoxIP11Callup.Text = "IP11";
   this.checkBoxIP11Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP11Callup.Visible = false;
   this.checkBoxIP11Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP11Callup_CheckedChanged);
   // 
   // checkBoxIP10Callup
   // 
   this.checkBoxIP10Callup.AutoEllipsis = true;
   this.checkBoxIP10Callup.Location = new System.Drawing.Point(67, 42);
   this.checkBoxIP10Callup.Name = "checkBoxIP10Callup";
   this.checkBoxIP10Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP10Callup.TabIndex = 9;
   this.checkBoxIP10Callup.Tag = "9";
   this.checkBoxIP10Callup.Text = "IP10";
   this.checkBoxIP10Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP10Callup.Visible = false;
   this.checkBoxIP10Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP10Callup_CheckedChanged);
   // 
   // checkBoxIP09Callup
   // 
   this.checkBoxIP09Callup.AutoEllipsis = true;
   this.checkBoxIP09Callup.Location = new System.Drawing.Point(13, 42);
   this.checkBoxIP09Callup.Name = "checkBoxIP09Callup";
   this.checkBoxIP09Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP09Callup.TabIndex = 8;
   this.checkBoxIP09Callup.Tag = "8";
   this.checkBoxIP09Callup.Text = "IP09";
   this.checkBoxIP09Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP09Callup.Visible = false;
   this.checkBoxIP09Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP09Callup_CheckedChanged);
   // 
   // checkBoxIP08Callup
   // 
   this.checkBoxIP08Callup.AutoEllipsis = true;
   this.checkBoxIP08Callup.Location = new System.Drawing.Point(384, 19);
   this.checkBoxIP08Callup.Name = "checkBoxIP08Callup";
   this.checkBoxIP08Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP08Callup.TabIndex = 7;
   this.checkBoxIP08Callup.Tag = "7";
   this.checkBoxIP08Callup.Text = "IP08";
   this.checkBoxIP08Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP08Callup.Visible = false;
   this.checkBoxIP08Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP08Callup_CheckedChanged);
   // 
   // checkBoxIP07Callup
   // 
   this.checkBoxIP07Callup.AutoEllipsis = true;
   this.checkBoxIP07Callup.Location = new System.Drawing.Point(333, 19);
   this.checkBoxIP07Callup.Name = "checkBoxIP07Callup";
   this.checkBoxIP07Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP07Callup.TabIndex = 6;
   this.checkBoxIP07Callup.Tag = "6";
   this.checkBoxIP07Callup.Text = "IP07";
   this.checkBoxIP07Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP07Callup.Visible = false;
   this.checkBoxIP07Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP07Callup_CheckedChanged);
   // 
   // checkBoxIP06Callup
   // 
   this.checkBoxIP06Callup.AutoEllipsis = true;
   this.checkBoxIP06Callup.Location = new System.Drawing.Point(279, 19);
   this.checkBoxIP06Callup.Name = "checkBoxIP06Callup";
   this.checkBoxIP06Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP06Callup.TabIndex = 5;
   this.checkBoxIP06Callup.Tag = "5";
   this.checkBoxIP06Callup.Text = "IP06";
   this.checkBoxIP06Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP06Callup.Visible = false;
   this.checkBoxIP06Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP06Callup_CheckedChanged);
   // 
   // checkBoxIP05Callup
   // 
   this.checkBoxIP05Callup.AutoEllipsis = true;
   this.checkBoxIP05Callup.Location = new System.Drawing.Point(225, 19);
   this.checkBoxIP05Callup.Name = "checkBoxIP05Callup";
   this.checkBoxIP05Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP05Callup.TabIndex = 4;
   this.checkBoxIP05Callup.Tag = "4";
   this.checkBoxIP05Callup.Text = "IP05";
   this.checkBoxIP05Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP05Callup.Visible = false;
   this.checkBoxIP05Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP05Callup_CheckedChanged);
   // 
   // checkBoxIP04Callup
   // 
   this.checkBoxIP04Callup.AutoEllipsis = true;
   this.checkBoxIP04Callup.Location = new System.Drawing.Point(174, 19);
   this.checkBoxIP04Callup.Name = "checkBoxIP04Callup";
   this.checkBoxIP04Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP04Callup.TabIndex = 3;
   this.checkBoxIP04Callup.Tag = "3";
   this.checkBoxIP04Callup.Text = "IP04";
   this.checkBoxIP04Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP04Callup.Visible = false;
   this.checkBoxIP04Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP04Callup_CheckedChanged);
   // 
   // checkBoxIP03Callup
   // 
   this.checkBoxIP03Callup.AutoEllipsis = true;
   this.checkBoxIP03Callup.Location = new System.Drawing.Point(121, 19);
   this.checkBoxIP03Callup.Name = "checkBoxIP03Callup";
   this.checkBoxIP03Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP03Callup.TabIndex = 2;
   this.checkBoxIP03Callup.Tag = "2";
   this.checkBoxIP03Callup.Text = "IP03";
   this.checkBoxIP03Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP03Callup.Visible = false;
   this.checkBoxIP03Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP03Callup_CheckedChanged);
   // 
   // checkBoxIP02Callup
   // 
   this.checkBoxIP02Callup.AutoEllipsis = true;
   this.checkBoxIP02Callup.Location = new System.Drawing.Point(67, 19);
   this.checkBoxIP02Callup.Name = "checkBoxIP02Callup";
   this.checkBoxIP02Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP02Callup.TabIndex = 1;
   this.checkBoxIP02Callup.Tag = "1";
   this.checkBoxIP02Callup.Text = "IP02";
   this.checkBoxIP02Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP02Callup.Visible = false;
   this.checkBoxIP02Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP02Callup_CheckedChanged);
   // 
   // checkBoxIP01Callup
   // 
   this.checkBoxIP01Callup.AutoEllipsis = true;
   this.checkBoxIP01Callup.Location = new System.Drawing.Point(13, 19);
   this.checkBoxIP01Callup.Name = "checkBoxIP01Callup";
   this.checkBoxIP01Callup.Size = new System.Drawing.Size(48, 17);
   this.checkBoxIP01Callup.TabIndex = 0;
   this.checkBoxIP01Callup.Tag = "0";
   this.checkBoxIP01Callup.Text = "IP01";
   this.checkBoxIP01Callup.UseVisualStyleBackColor = true;
   this.checkBoxIP01Callup.Visible = false;
   this.checkBoxIP01Callup.CheckedChanged += new System.EventHandler(this.checkBoxIP01Callup_CheckedChanged);
   // 
   // labelCameraCallupTimeout
   // 
   this.labelCameraCallupTimeout.AutoEllipsis = true;
   this.labelCameraCallupTimeout.AutoSize = true;
   this.labelCameraCallupTimeout.Location = new System.Drawing.Point(374, 16);
   this.labelCameraCallupTimeout.Name = "labelCameraCallupTimeout";
   this.labelCameraCallupTimeout.Size = new System.Drawing.Size(24, 13);
   this.labelCameraCallupTimeout.TabIndex = 54;
   this.labelCameraCallupTimeout.Text = "sec";
   // 
   // numericUpDownCameraCallupTimeout
   // 
   this.numericUpDownCameraCallupTimeout.Enabled = false;
   this.numericUpDownCameraCallupTimeout.Location = new System.Drawing.Point(312, 11);
   this.numericUpDownCameraCallupTimeout.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
   this.numericUpDownCameraCallupTimeout.Name = "numericUpDownCameraCallupTimeout";
   this.numericUpDownCameraCallupTimeout.Size = new System.Drawing.Size(56, 20);
   this.numericUpDownCameraCallupTimeout.TabIndex = 1;
   this.numericUpDownCameraCallupTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
   // 
   // labelCameraCallupMode
   // 
   this.labelCameraCallupMode.AutoEllipsis = true;
   this.labelCameraCallupMode.Location = new System.Drawing.Point(158, 14);
   this.labelCameraCallupMode.Name = "labelCameraCallupMode";
   this.labelCameraCallupMode.Size = new System.Drawing.Size(50, 13);
   this.labelCameraCallupMode.TabIndex = 1;
   this.labelCameraCallupMode.Text = "Mode:";
   // 
   // comboBoxCameraCallupMode
   // 
   this.comboBoxCameraCallupMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxCameraCallupMode.Enabled = false;
   this.comboBoxCameraCallupMode.FormattingEnabled = true;
   this.comboBoxCameraCallupMode.Location = new System.Drawing.Point(214, 10);
   this.comboBoxCameraCallupMode.Name = "comboBoxCameraCallupMode";
   this.comboBoxCameraCallupMode.Size = new System.Drawing.Size(94, 21);
   this.comboBoxCameraCallupMode.TabIndex = 0;
   this.comboBoxCameraCallupMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCameraCallupMode_SelectedIndexChanged);
   // 
   // checkBoxCameraCallup
   // 
   this.checkBoxCameraCallup.Location = new System.Drawing.Point(6, 14);
   this.checkBoxCameraCallup.Name = "checkBoxCameraCallup";
   this.checkBoxCameraCallup.Size = new System.Drawing.Size(125, 17);
   this.checkBoxCameraCallup.TabIndex = 0;
   this.checkBoxCameraCallup.Text = "Camera Callup";
   this.checkBoxCameraCallup.UseVisualStyleBackColor = true;
   this.checkBoxCameraCallup.CheckedChanged += new System.EventHandler(this.checkBoxCameraCallup_CheckedChanged);
   // 
   // checkBoxCycleDisplay
   // 
   this.checkBoxCycleDisplay.Enabled = false;
   this.checkBoxCycleDisplay.Location = new System.Drawing.Point(279, 45);
   this.checkBoxCycleDisplay.Name = "checkBoxCycleDisplay";
   this.checkBoxCycleDisplay.Size = new System.Drawing.Size(125, 17);
   this.checkBoxCycleDisplay.TabIndex = 2;
   this.checkBoxCycleDisplay.Text = "Cycle Display";
   this.checkBoxCycleDisplay.UseVisualStyleBackColor = true;
   // 
   // labelMultiplexDisplay
   // 
   this.labelMultiplexDisplay.AutoEllipsis = true;
   this.labelMultiplexDisplay.Location = new System.Drawing.Point(32, 44);
   this.labelMultiplexDisplay.Name = "labelMultiplexDisplay";
   this.labelMultiplexDisplay.Size = new System.Drawing.Size(100, 13);
   this.labelMultiplexDisplay.TabIndex = 49;
   this.labelMultiplexDisplay.Text = "Mux Display:          ";
   // 
   // comboBoxMultiplexDisplay
   // 
   this.comboBoxMultiplexDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxMultiplexDisplay.Enabled = false;
   this.comboBoxMultiplexDisplay.FormattingEnabled = true;
   this.comboBoxMultiplexDisplay.Location = new System.Drawing.Point(149, 41);
   this.comboBoxMultiplexDisplay.MaxDropDownItems = 12;
   this.comboBoxMultiplexDisplay.Name = "comboBoxMultiplexDisplay";
   this.comboBoxMultiplexDisplay.Size = new System.Drawing.Size(106, 21);
   this.comboBoxMultiplexDisplay.TabIndex = 3;
   this.comboBoxMultiplexDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBoxMultiplexDisplay_SelectedIndexChanged);
   // 
   // labelBuzzerMode
   // 
   this.labelBuzzerMode.AutoEllipsis = true;
   this.labelBuzzerMode.Location = new System.Drawing.Point(152, 24);
   this.labelBuzzerMode.Name = "labelBuzzerMode";
   this.labelBuzzerMode.Size = new System.Drawing.Size(50, 12);
   this.labelBuzzerMode.TabIndex = 39;
   this.labelBuzzerMode.Text = "Mode:";
   // 
   // labelBuzTimeoutSec
   // 
   this.labelBuzTimeoutSec.AutoSize = true;
   this.labelBuzTimeoutSec.Location = new System.Drawing.Point(365, 24);
   this.labelBuzTimeoutSec.Name = "labelBuzTimeoutSec";
   this.labelBuzTimeoutSec.Size = new System.Drawing.Size(24, 13);
   this.labelBuzTimeoutSec.TabIndex = 38;
   this.labelBuzTimeoutSec.Text = "sec";
   // 
   // numericUpDownActivateBuzzerTimeout
   // 
   this.numericUpDownActivateBuzzerTimeout.Enabled = false;
   this.numericUpDownActivateBuzzerTimeout.Location = new System.Drawing.Point(308, 19);
   this.numericUpDownActivateBuzzerTimeout.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
   this.numericUpDownActivateBuzzerTimeout.Name = "numericUpDownActivateBuzzerTimeout";
   this.numericUpDownActivateBuzzerTimeout.Size = new System.Drawing.Size(56, 20);
   this.numericUpDownActivateBuzzerTimeout.TabIndex = 37;
   this.numericUpDownActivateBuzzerTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
   // 
   // comboBoxActivateBuzzerMode
   // 
   this.comboBoxActivateBuzzerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxActivateBuzzerMode.Enabled = false;
   this.comboBoxActivateBuzzerMode.FormattingEnabled = true;
   this.comboBoxActivateBuzzerMode.Location = new System.Drawing.Point(208, 19);
   this.comboBoxActivateBuzzerMode.Name = "comboBoxActivateBuzzerMode";
   this.comboBoxActivateBuzzerMode.Size = new System.Drawing.Size(94, 21);
   this.comboBoxActivateBuzzerMode.TabIndex = 36;
   this.comboBoxActivateBuzzerMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxActivateBuzzerMode_SelectedIndexChanged);
   // 
   // checkBoxActivateBuzzer
   // 
   this.checkBoxActivateBuzzer.AutoEllipsis = true;
   this.checkBoxActivateBuzzer.Location = new System.Drawing.Point(12, 20);
   this.checkBoxActivateBuzzer.Name = "checkBoxActivateBuzzer";
   this.checkBoxActivateBuzzer.Size = new System.Drawing.Size(125, 17);
   this.checkBoxActivateBuzzer.TabIndex = 1;
   this.checkBoxActivateBuzzer.Text = "Activate Buzzer";
   this.checkBoxActivateBuzzer.UseVisualStyleBackColor = true;
   this.checkBoxActivateBuzzer.CheckedChanged += new System.EventHandler(this.checkBoxActivateBuzzer_CheckedChanged);
   // 
   // groupBoxAlarmEventIdentification
   // 
   this.groupBoxAlarmEventIdentification.Controls.Add(this.checkBoxEventActivated);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.comboBoxEventPriority);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelEventPriority);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelTriggerDelayDurationSec);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.numericUpDownTriggerDelayDuration);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelTriggerDelayDuration);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelTriggerMaskDurationSec);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.numericUpDownTriggerMaskDuration);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelTriggerMaskDuration);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.checkBoxDisableIfActiveAtStartup);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.textBoxEventName);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelEventName);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.comboBoxEvents);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.labelEventSelected);
   this.groupBoxAlarmEventIdentification.Controls.Add(this.checkBoxEventEnable);
   this.groupBoxAlarmEventIdentification.Location = new System.Drawing.Point(6, 15);
   this.groupBoxAlarmEventIdentification.Name = "groupBoxAlarmEventIdentification";
   this.groupBoxAlarmEventIdentification.Size = new System.Drawing.Size(758, 112);
   this.groupBoxAlarmEventIdentification.TabIndex = 1;
   this.groupBoxAlarmEventIdentification.TabStop = false;
   this.groupBoxAlarmEventIdentification.Text = "Alarm Event Identification";
   // 
   // checkBoxEventActivated
   // 
   this.checkBoxEventActivated.AutoEllipsis = true;
   this.checkBoxEventActivated.Location = new System.Drawing.Point(197, 51);
   this.checkBoxEventActivated.Name = "checkBoxEventActivated";
   this.checkBoxEventActivated.Size = new System.Drawing.Size(125, 17);
   this.checkBoxEventActivated.TabIndex = 18;
   this.checkBoxEventActivated.Text = "Activate Event";
   this.checkBoxEventActivated.UseVisualStyleBackColor = true;
   this.checkBoxEventActivated.Visible = false;
   // 
   // comboBoxEventPriority
   // 
   this.comboBoxEventPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxEventPriority.FormattingEnabled = true;
   this.comboBoxEventPriority.Location = new System.Drawing.Point(102, 47);
   this.comboBoxEventPriority.Name = "comboBoxEventPriority";
   this.comboBoxEventPriority.Size = new System.Drawing.Size(80, 21);
   this.comboBoxEventPriority.TabIndex = 14;
   // 
   // labelEventPriority
   // 
   this.labelEventPriority.AutoEllipsis = true;
   this.labelEventPriority.Location = new System.Drawing.Point(6, 51);
   this.labelEventPriority.Name = "labelEventPriority";
   this.labelEventPriority.Size = new System.Drawing.Size(90, 13);
   this.labelEventPriority.TabIndex = 13;
   this.labelEventPriority.Text = "Event Priority:";
   // 
   // labelTriggerDelayDurationSec
   // 
   this.labelTriggerDelayDurationSec.AutoEllipsis = true;
   this.labelTriggerDelayDurationSec.Location = new System.Drawing.Point(479, 85);
   this.labelTriggerDelayDurationSec.Name = "labelTriggerDelayDurationSec";
   this.labelTriggerDelayDurationSec.Size = new System.Drawing.Size(24, 13);
   this.labelTriggerDelayDurationSec.TabIndex = 12;
   this.labelTriggerDelayDurationSec.Text = "sec";
   // 
   // numericUpDownTriggerDelayDuration
   // 
   this.numericUpDownTriggerDelayDuration.Enabled = false;
   this.numericUpDownTriggerDelayDuration.Location = new System.Drawing.Point(398, 81);
   this.numericUpDownTriggerDelayDuration.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
   this.numericUpDownTriggerDelayDuration.Name = "numericUpDownTriggerDelayDuration";
   this.numericUpDownTriggerDelayDuration.Size = new System.Drawing.Size(80, 20);
   this.numericUpDownTriggerDelayDuration.TabIndex = 11;
   // 
   // labelTriggerDelayDuration
   // 
   this.labelTriggerDelayDuration.AutoEllipsis = true;
   this.labelTriggerDelayDuration.Location = new System.Drawing.Point(267, 83);
   this.labelTriggerDelayDuration.Name = "labelTriggerDelayDuration";
   this.labelTriggerDelayDuration.Size = new System.Drawing.Size(125, 13);
   this.labelTriggerDelayDuration.TabIndex = 10;
   this.labelTriggerDelayDuration.Text = "Trigger Delay Duration:";
   // 
   // labelTriggerMaskDurationSec
   // 
   this.labelTriggerMaskDurationSec.AutoEllipsis = true;
   this.labelTriggerMaskDurationSec.Location = new System.Drawing.Point(223, 83);
   this.labelTriggerMaskDurationSec.Name = "labelTriggerMaskDurationSec";
   this.labelTriggerMaskDurationSec.Size = new System.Drawing.Size(24, 13);
   this.labelTriggerMaskDurationSec.TabIndex = 9;
   this.labelTriggerMaskDurationSec.Text = "sec";
   // 
   // numericUpDownTriggerMaskDuration
   // 
   this.numericUpDownTriggerMaskDuration.Location = new System.Drawing.Point(142, 78);
   this.numericUpDownTriggerMaskDuration.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
   this.numericUpDownTriggerMaskDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
   this.numericUpDownTriggerMaskDuration.Name = "numericUpDownTriggerMaskDuration";
   this.numericUpDownTriggerMaskDuration.Size = new System.Drawing.Size(80, 20);
   this.numericUpDownTriggerMaskDuration.TabIndex = 8;
   this.numericUpDownTriggerMaskDuration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
   // 
   // labelTriggerMaskDuration
   // 
   this.labelTriggerMaskDuration.AutoEllipsis = true;
   this.labelTriggerMaskDuration.Location = new System.Drawing.Point(6, 80);
   this.labelTriggerMaskDuration.Name = "labelTriggerMaskDuration";
   this.labelTriggerMaskDuration.Size = new System.Drawing.Size(125, 13);
   this.labelTriggerMaskDuration.TabIndex = 7;
   this.labelTriggerMaskDuration.Text = "Trigger Mask Duration:";
   // 
   // checkBoxDisableIfActiveAtStartup
   // 
   this.checkBoxDisableIfActiveAtStartup.AutoEllipsis = true;
   this.checkBoxDisableIfActiveAtStartup.Location = new System.Drawing.Point(463, 51);
   this.checkBoxDisableIfActiveAtStartup.Name = "checkBoxDisableIfActiveAtStartup";
   this.checkBoxDisableIfActiveAtStartup.Size = new System.Drawing.Size(250, 17);
   this.checkBoxDisableIfActiveAtStartup.TabIndex = 6;
   this.checkBoxDisableIfActiveAtStartup.Text = "Disable if Active at Startup";
   this.checkBoxDisableIfActiveAtStartup.UseVisualStyleBackColor = true;
   // 
   // textBoxEventName
   // 
   this.textBoxEventName.Location = new System.Drawing.Point(315, 16);
   this.textBoxEventName.MaxLength = 16;
   this.textBoxEventName.Name = "textBoxEventName";
   this.textBoxEventName.Size = new System.Drawing.Size(188, 20);
   this.textBoxEventName.TabIndex = 4;
   // 
   // labelEventName
   // 
   this.labelEventName.AutoEllipsis = true;
   this.labelEventName.Location = new System.Drawing.Point(197, 20);
   this.labelEventName.Name = "labelEventName";
   this.labelEventName.Size = new System.Drawing.Size(112, 13);
   this.labelEventName.TabIndex = 3;
   this.labelEventName.Text = "Event Name:";
   // 
   // comboBoxEvents
   // 
   this.comboBoxEvents.BackColor = System.Drawing.SystemColors.Window;
   this.comboBoxEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBoxEvents.FormattingEnabled = true;
   this.comboBoxEvents.Location = new System.Drawing.Point(102, 17);
   this.comboBoxEvents.Name = "comboBoxEvents";
   this.comboBoxEvents.Size = new System.Drawing.Size(80, 21);
   this.comboBoxEvents.TabIndex = 2;
   this.comboBoxEvents.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEvents_SelectionChangeCommitted);
   // 
   // labelEventSelected
   // 
   this.labelEventSelected.AutoEllipsis = true;
   this.labelEventSelected.Location = new System.Drawing.Point(6, 20);
   this.labelEventSelected.Name = "labelEventSelected";
   this.labelEventSelected.Size = new System.Drawing.Size(80, 13);
   this.labelEventSelected.TabIndex = 1;
   this.labelEventSelected.Text = "Event ID:";
   // 
   // checkBoxEventEnable
   // 
   this.checkBoxEventEnable.AutoEllipsis = true;
   this.checkBoxEventEnable.Location = new System.Drawing.Point(348, 51);
   this.checkBoxEventEnable.Name = "checkBoxEventEnable";
   this.checkBoxEventEnable.Size = new System.Drawing.Size(94, 17);
   this.checkBoxEventEnable.TabIndex = 0;
   this.checkBoxEventEnable.Text = "Enable";
   this.checkBoxEventEnable.UseVisualStyleBackColor = true;
   // 
   // tabControlEvents
   // 
   this.tabControlEvents.Controls.Add(this.tabPageConfigEvent);
   this.tabControlEvents.Location = new System.Drawing.Point(12, 12);
   this.tabControlEvents.Name = "tabControlEvents";
   this.tabControlEvents.SelectedIndex = 0;
   this.tabControlEvents.Size = new System.Drawing.Size(783, 633);
   this.tabControlEvents.TabIndex = 0;
   // 
   // Mv7000DeviceConfigurationEventUi
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.tabControlEvents);
   this.Name = "Mv7000DeviceConfigurationEventUi";
   this.Size = new System.Drawing.Size(809, 674);
   this.Load += new System.EventHandler(this.Mv7000DeviceConfigurationEventUi_Load);
   ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
   this.tabPageConfigEvent.ResumeLayout(false);
   this.groupBoxEventTrigger.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedAbove)).EndInit();
   this.groupBoxOutputActions.ResumeLayout(false);
   this.groupBoxOutputActions.PerformLayout();
   this.groupBoxActivateOutput.ResumeLayout(false);
   this.groupBoxActivateOutput.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivateOutputTimeout)).EndInit();
   this.groupBoxRecord.ResumeLayout(false);
   this.groupBoxRecord.PerformLayout();
   this.groupBoxSelectProtectedCameras.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreAlarmDuration)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostAlarmDuration)).EndInit();
   this.groupBoxHandleType.ResumeLayout(false);
   this.groupBoxCameraCallup.ResumeLayout(false);
   this.groupBoxCameraCallup.PerformLayout();
   this.groupBoxSelectCamerasCallup.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCameraCallupTimeout)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivateBuzzerTimeout)).EndInit();
   this.groupBoxAlarmEventIdentification.ResumeLayout(false);
   this.groupBoxAlarmEventIdentification.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerDelayDuration)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerMaskDuration)).EndInit();
   this.tabControlEvents.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  /// <summary>
  /// Container that owns errorProvider.
  /// </summary>
  private System.ComponentModel.IContainer components;
  /// <summary>
  /// Shows the validation icons; cleared at the start of IsValidData and after a reset.
  /// </summary>
  private System.Windows.Forms.ErrorProvider errorProvider;
  private System.Windows.Forms.TabControl tabControlEvents;
  private System.Windows.Forms.TabPage tabPageConfigEvent;
  private System.Windows.Forms.Button buttonAddEvent;
  private System.Windows.Forms.Button buttonDeleteEvent;
  private System.Windows.Forms.Button buttonResetEvent;
  private System.Windows.Forms.GroupBox groupBoxEventTrigger;
  private System.Windows.Forms.ComboBox comboBoxJ1939InputType;
  private System.Windows.Forms.RadioButton radioButtonJ1939Input;
  private System.Windows.Forms.RadioButton radioButtonAcceleration;
  private System.Windows.Forms.RadioButton radioButtonImpact;
  private System.Windows.Forms.Label labelmph;
  /// <summary>
  /// Speed threshold box, range 0–120.
  /// </summary>
  private System.Windows.Forms.NumericUpDown numericUpDownSpeedAbove;
  private System.Windows.Forms.RadioButton radioButtonSpeedAbove;
  private System.Windows.Forms.ComboBox comboBoxEventTriggerInput;
  private System.Windows.Forms.RadioButton radioButtonEventTriggerInput;
  private System.Windows.Forms.GroupBox groupBoxOutputActions;
  private System.Windows.Forms.GroupBox groupBoxActivateOutput;
  private System.Windows.Forms.ComboBox comboBoxActivateOutputMode;
  private System.Windows.Forms.Label labelActivateOutputMode;
  private System.Windows.Forms.NumericUpDown numericUpDownActivateOutputTimeout;
  private System.Windows.Forms.CheckBox checkBoxActivateOutput;
  private System.Windows.Forms.Label labelActivateoutputTimeout;
  private System.Windows.Forms.CheckBox checkBoxAlarmOut1;
  private System.Windows.Forms.CheckBox checkBoxAlarmOut2;
  private System.Windows.Forms.GroupBox groupBoxRecord;
  /// <summary>
  /// Holds only the sixteen protected-video check boxes, tagged 0–15; GetSelectedCameras and
  /// LoadSelectedCameras cast every child to CheckBox.
  /// </summary>
  protected System.Windows.Forms.GroupBox groupBoxSelectProtectedCameras;
  private System.Windows.Forms.CheckBox checkBoxIP16Video;
  private System.Windows.Forms.CheckBox checkBoxIP15Video;
  private System.Windows.Forms.CheckBox checkBoxIP14Video;
  private System.Windows.Forms.CheckBox checkBoxIP13Video;
  private System.Windows.Forms.CheckBox checkBoxIP12Video;
  private System.Windows.Forms.CheckBox checkBoxIP11Video;
  private System.Windows.Forms.CheckBox checkBoxIP10Video;
  private System.Windows.Forms.CheckBox checkBoxIP09Video;
  private System.Windows.Forms.CheckBox checkBoxIP08Video;
  private System.Windows.Forms.CheckBox checkBoxIP07Video;
  private System.Windows.Forms.CheckBox checkBoxIP06Video;
  private System.Windows.Forms.CheckBox checkBoxIP05Video;
  private System.Windows.Forms.CheckBox checkBoxIP04Video;
  private System.Windows.Forms.CheckBox checkBoxIP03Video;
  private System.Windows.Forms.CheckBox checkBoxIP02Video;
  private System.Windows.Forms.CheckBox checkBoxIP01Video;
  private System.Windows.Forms.CheckBox checkBoxActivateAlarmFramerate;
  private System.Windows.Forms.CheckBox checkBoxCreateProtectedVideo;
  /// <summary>
  /// Pre-alarm box, range 0–30.
  /// </summary>
  private System.Windows.Forms.NumericUpDown numericUpDownPreAlarmDuration;
  private System.Windows.Forms.Label labelPrecedeAlarmDuration;
  private System.Windows.Forms.Label labelPrecedeAlarmDurationMin;
  private System.Windows.Forms.Label labelPostAlarmDuration;
  /// <summary>
  /// Post-alarm box, range 0–90.
  /// </summary>
  private System.Windows.Forms.NumericUpDown numericUpDownPostAlarmDuration;
  private System.Windows.Forms.Label labelPostAlarmDurationMin;
  private System.Windows.Forms.GroupBox groupBoxHandleType;
  private System.Windows.Forms.CheckBox checkBoxShutdownDVR;
  private System.Windows.Forms.GroupBox groupBoxCameraCallup;
  /// <summary>
  /// Holds only the sixteen callup check boxes, tagged 0–15; the same boxes are also in
  /// _cameraCallupList.
  /// </summary>
  protected System.Windows.Forms.GroupBox groupBoxSelectCamerasCallup;
  private System.Windows.Forms.CheckBox checkBoxIP16Callup;
  private System.Windows.Forms.CheckBox checkBoxIP15Callup;
  private System.Windows.Forms.CheckBox checkBoxIP14Callup;
  private System.Windows.Forms.CheckBox checkBoxIP13Callup;
  private System.Windows.Forms.CheckBox checkBoxIP12Callup;
  private System.Windows.Forms.CheckBox checkBoxIP11Callup;
  private System.Windows.Forms.CheckBox checkBoxIP10Callup;
  private System.Windows.Forms.CheckBox checkBoxIP09Callup;
  private System.Windows.Forms.CheckBox checkBoxIP08Callup;
  private System.Windows.Forms.CheckBox checkBoxIP07Callup;
  private System.Windows.Forms.CheckBox checkBoxIP06Callup;
  private System.Windows.Forms.CheckBox checkBoxIP05Callup;
  private System.Windows.Forms.CheckBox checkBoxIP04Callup;
  private System.Windows.Forms.CheckBox checkBoxIP03Callup;
  private System.Windows.Forms.CheckBox checkBoxIP02Callup;
  private System.Windows.Forms.CheckBox checkBoxIP01Callup;
  private System.Windows.Forms.Label labelCameraCallupTimeout;
  private System.Windows.Forms.NumericUpDown numericUpDownCameraCallupTimeout;
  private System.Windows.Forms.Label labelCameraCallupMode;
  private System.Windows.Forms.ComboBox comboBoxCameraCallupMode;
  private System.Windows.Forms.CheckBox checkBoxCameraCallup;
  private System.Windows.Forms.CheckBox checkBoxCycleDisplay;
  private System.Windows.Forms.Label labelMultiplexDisplay;
  private System.Windows.Forms.ComboBox comboBoxMultiplexDisplay;
  private System.Windows.Forms.Label labelBuzzerMode;
  private System.Windows.Forms.Label labelBuzTimeoutSec;
  private System.Windows.Forms.NumericUpDown numericUpDownActivateBuzzerTimeout;
  private System.Windows.Forms.ComboBox comboBoxActivateBuzzerMode;
  private System.Windows.Forms.CheckBox checkBoxActivateBuzzer;
  private System.Windows.Forms.GroupBox groupBoxAlarmEventIdentification;
  /// <summary>
  /// Hidden check box that carries the activated state into SaveAlarmEventIdentificationSettings.
  /// </summary>
  private System.Windows.Forms.CheckBox checkBoxEventActivated;
  private System.Windows.Forms.ComboBox comboBoxEventPriority;
  private System.Windows.Forms.Label labelEventPriority;
  private System.Windows.Forms.Label labelTriggerDelayDurationSec;
  /// <summary>
  /// Disabled, range 0–10; load and save always use 0.
  /// </summary>
  private System.Windows.Forms.NumericUpDown numericUpDownTriggerDelayDuration;
  private System.Windows.Forms.Label labelTriggerDelayDuration;
  private System.Windows.Forms.Label labelTriggerMaskDurationSec;
  /// <summary>
  /// Trigger mask seconds, range 1–1440; the defaults set 120.
  /// </summary>
  private System.Windows.Forms.NumericUpDown numericUpDownTriggerMaskDuration;
  private System.Windows.Forms.Label labelTriggerMaskDuration;
  private System.Windows.Forms.CheckBox checkBoxDisableIfActiveAtStartup;
  /// <summary>
  /// MaxLength limits the name to 16 characters.
  /// </summary>
  private System.Windows.Forms.TextBox textBoxEventName;
  private System.Windows.Forms.Label labelEventName;
  /// <summary>
  /// Bound to (1-based position, event) pairs; user choices are handled on
  /// SelectionChangeCommitted.
  /// </summary>
  private System.Windows.Forms.ComboBox comboBoxEvents;
  private System.Windows.Forms.Label labelEventSelected;
  private System.Windows.Forms.CheckBox checkBoxEventEnable;
  #endregion
 }
}
