/*
 * Windows Forms configuration panels for one recorder model, each derived from a base panel and
 * overriding only the hooks where this model differs. The motion-rules panel sets which
 * alarm-action controls are enabled before the base loader runs. The alarm panel builds camera
 * lists from enabled cameras and keeps a map from list position to camera in lnkrecCam, which it
 * uses to copy checkbox states to and from the alarm-input state. The system panel supplies
 * serial-port option lists, channel names and a daylight-saving offset mapping. Load methods copy
 * state into controls and save methods copy it back, so each pair must use the same index layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FenvoBex.Hal.Vendors.Hikvision;




namespace FenvoBex.Hal.Vendors.Hikvision
{
    #region DVR Configuration

    public class Tvr60DeviceCameraMDRules : HikvisionDeviceCameraMDRules
    {
        private System.ComponentModel.IContainer components;

        public Tvr60DeviceCameraMDRules(int curChannel, System.Collections.Generic.List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, bool updateControls)
            : base(curChannel, cameras, AlmInput, updateControls)
        { }
        public Tvr60DeviceCameraMDRules(int curChannel, System.Collections.Generic.List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
            : base(curChannel, cameras, AlmInput, mode)
        { }
        /// <summary>
        /// Only the enabled state of six alarm-action controls is decided here; loading their
        /// values is left to the base method called at the end.
        /// </summary>
        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            // Despite its name, this flag is true when the selected channel's ManufacturerType is
            // 1, and true enables the controls.
            bool disableIpCamera = (_currentSelectedChannel.ManufacturerType == 1);
            // For event type index 2, the controls are enabled only when ManufacturerType is 1.
            // Every other event type enables all six.
            if (eventTypeIndex == 2)
            {
                checkBoxFullScreenOnAlarm.Enabled = disableIpCamera;
                checkBoxBuzzerOnAlarm.Enabled = disableIpCamera;
                checkBoxUploadToClientOnAlarm.Enabled = disableIpCamera;
                checkBoxSendEmailOnAlarm.Enabled = disableIpCamera;
                checkBoxTriggerAlarmOutOnAlarm.Enabled = disableIpCamera;
                chkListBoxTriggerAlmOut.Enabled = disableIpCamera;
            }
            else
            {
                checkBoxFullScreenOnAlarm.Enabled = true;
                checkBoxBuzzerOnAlarm.Enabled = true;
                checkBoxUploadToClientOnAlarm.Enabled = true;
                checkBoxSendEmailOnAlarm.Enabled = true;
                checkBoxTriggerAlarmOutOnAlarm.Enabled = true;
                chkListBoxTriggerAlmOut.Enabled = true;
            }
            // Runs after the enable states are set, so whatever the base method changes takes
            // effect last.
            base.LoadStateEventRules(eventTypeIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr60DeviceCameraMDRules";
        }
    }


    /// HikvisionDeviceAlarmsAdvanced
    public class Tvr60DeviceAlarmsAdvanced : HikvisionDeviceAlarmsAdvanced
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps each position in the record-camera list to a camera index. Only enabled cameras get
        /// a position, so with camera 1 disabled, position 1 maps to camera 2.
        /// </summary>
        protected List<CameraEnableId> lnkrecCam = new List<CameraEnableId>();

        public Tvr60DeviceAlarmsAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, System.Collections.Generic.List<HikvisionStateCamera> cameras, ConfigMode mode)
            : base(currentSelectedAlarmInput, cameras, mode)
        {
            this.checkBoxSendEmailOnAlarm.Enabled = true;
        }

        /// <summary>
        /// Fills the record-camera list and the PTZ channel combo with the same names, in the same
        /// order, and records each name's camera in lnkrecCam.
        /// </summary>
        protected override void PopulateCheckedListBox()
        {
            string text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedCheckBoxCamera);
            this.checkedListBoxRecordCameras.Items.Clear();
            this.comboBoxPtzChannel.Items.Clear();
            for (int i = 0; i < this._numberOfCameras; i++)
            {
                if (this.Cameras[i].Enabled)
                {
                    string name;
                    // Below 32, the name is the text template filled with the camera's list
                    // position plus one. Otherwise it is built from the index: CameraIndex 32
                    // gives "IP Camera 1" and 35 gives "IP Camera 4".
                    if (Cameras[i].CameraIndex < 32)
                    {
                        name = string.Format(text, i+1);
                    }
                    else
                    {
                        name = "IP Camera " + (Cameras[i].CameraIndex - 32 + 1);
                    }
                    
                    this.lnkrecCam.Add(new HikvisionDeviceAlarmsAdvanced.CameraEnableId(i, name));
                    this.checkedListBoxRecordCameras.Items.Add(name);
                    this.comboBoxPtzChannel.Items.Add(name);
                }
            }
        }

        /// <summary>
        /// Copies alarm-input state into the controls. It depends on lnkrecCam having been filled
        /// by PopulateCheckedListBox in the same order as the list items.
        /// </summary>
        protected override void LoadStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, InputAlarmState.ExceptionTypeFullScreenOnAlarm);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, InputAlarmState.ExceptionTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, InputAlarmState.ExceptionTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, InputAlarmState.ExceptionTypeSendEmailOnAlarm);

            // The first four trigger items map to the four fixed output alarms.
            chkListBoxTriggerAlmOut.SetItemChecked(0, InputAlarmState.TriggerOutputAlarm1.Value);
            chkListBoxTriggerAlmOut.SetItemChecked(1, InputAlarmState.TriggerOutputAlarm2.Value);
            chkListBoxTriggerAlmOut.SetItemChecked(2, InputAlarmState.TriggerOutputAlarm3.Value);
            chkListBoxTriggerAlmOut.SetItemChecked(3, InputAlarmState.TriggerOutputAlarm4.Value);

            // Items after the first four map to the IP alarm outputs, offset by 4: item 6 reads
            // TriggerIPAlarmOutput[2].
            for(int j = 4; j < chkListBoxTriggerAlmOut.Items.Count; j++)
            {
                chkListBoxTriggerAlmOut.SetItemChecked(j, InputAlarmState.TriggerIPAlarmOutput[j-4].Value);
            }


            // List position i is translated through lnkrecCam, because RecordCameras is indexed by
            // camera rather than by list position.
            for (int i = 0; i < this.lnkrecCam.Count; i++)
            {
                HikvisionDeviceAlarmsAdvanced.CameraEnableId cameraEnableId = this.lnkrecCam[i];
                this.checkedListBoxRecordCameras.SetItemChecked(i, InputAlarmState.RecordCameras[cameraEnableId.Index].Value);
            }
        }

        /// <summary>
        /// Sets the PTZ option radios for the chosen camera. Preset tour is always disabled, and
        /// the other three options stay available.
        /// </summary>
        protected override void LoadStatePtz(HikvisionStateDeviceAlarmInput InputAlarmState, int _currentSelectedPtzCameraIndex)
        {
            // With no cameras the combo box is empty, so the method returns before selecting an
            // index.
            if (_numberOfCameras == 0)
            {
                return;
            }
            this.comboBoxPtzChannel.SelectedIndex = _currentSelectedPtzCameraIndex;
            numericUpDownPtzShadowTour.Maximum = 1;//4 for PTZ hence 1 for DVR
            radioButtonPtzPreset.Enabled = true;
            radioButtonPtzPresetTour.Enabled = false;
            radioButtonPtzShadowTour.Enabled = true;
            radioButtonPtzNone.Enabled = true;
            numericUpDownPtzPresetTour.Enabled = false;
            // Preset wins over shadow tour when both flags are set, and "none" is chosen when
            // neither is.
            if (InputAlarmState.PtzIfPreset[_currentSelectedPtzCameraIndex].Value)
            {
                this.radioButtonPtzPreset.Checked = true;
                this.numericUpDownPtzShadowTour.Enabled = false;
            }
            else if (InputAlarmState.PtzIfShadowTour[_currentSelectedPtzCameraIndex].Value)
            {
                this.radioButtonPtzShadowTour.Checked = true;
                this.numericUpDownPtzPreset.Enabled = false;
            }
            else
            {
                this.radioButtonPtzNone.Checked = true;
                this.numericUpDownPtzPresetTour.Enabled = false;
                this.numericUpDownPtzShadowTour.Enabled = false;
            }
            // All three numbers are written whichever option is chosen, so switching radios later
            // shows the stored values.
            this.numericUpDownPtzPreset.Text = InputAlarmState.PtzPresetNumber[_currentSelectedPtzCameraIndex].ToString();
            this.numericUpDownPtzPresetTour.Text = InputAlarmState.PtzPresetTourNumber[_currentSelectedPtzCameraIndex].ToString();
            this.numericUpDownPtzShadowTour.Text = InputAlarmState.PtzShadowTourNumber[_currentSelectedPtzCameraIndex].ToString();
        }

        /// <summary>
        /// Copies the controls back into the alarm-input state, using the same index layout as
        /// LoadStateInputAlarms.
        /// </summary>
        protected override void SaveStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            InputAlarmState.ExceptionTypeFullScreenOnAlarm = ConfigUtilities.GetValue(checkBoxFullScreenOnAlarm);
            InputAlarmState.ExceptionTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerOnAlarm);
            InputAlarmState.ExceptionTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientOnAlarm);
            InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutOnAlarm);
            InputAlarmState.ExceptionTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailOnAlarm);

            bool anyExceptionTypesChecked = this.checkExceptionTypes();
            bool anyRecordCamerasChecked = this.checkRecordCameras();


            // The alarm counts as acted on unless three things all hold: no action checkbox is
            // ticked, no record camera is ticked, and PTZ is set to none.
            if (!anyExceptionTypesChecked && !anyRecordCamerasChecked && this.radioButtonPtzNone.Checked)
            {
                InputAlarmState.IfActOnAlarm = false;
            }
            else
            {
                InputAlarmState.IfActOnAlarm = true;
            }


            InputAlarmState.TriggerOutputAlarm1 = chkListBoxTriggerAlmOut.GetItemChecked(0);
            InputAlarmState.TriggerOutputAlarm2 = chkListBoxTriggerAlmOut.GetItemChecked(1);
            InputAlarmState.TriggerOutputAlarm3 = chkListBoxTriggerAlmOut.GetItemChecked(2);
            InputAlarmState.TriggerOutputAlarm4 = chkListBoxTriggerAlmOut.GetItemChecked(3);

            // Items from index 4 onward write to TriggerIPAlarmOutput at position j - 4, mirroring
            // the load loop.
            for (int j = 4; j < chkListBoxTriggerAlmOut.Items.Count; j++)
            {
                InputAlarmState.TriggerIPAlarmOutput[j - 4] = chkListBoxTriggerAlmOut.GetItemChecked(j);
            }

            // Writes each ticked state back to the camera index stored in lnkrecCam, so cameras
            // that are not in the list keep their existing values.
            for (int i = 0; i < this.lnkrecCam.Count; i++)
            {
                HikvisionDeviceAlarmsAdvanced.CameraEnableId cameraEnableId = lnkrecCam[i];
                InputAlarmState.RecordCameras[cameraEnableId.Index] = this.checkedListBoxRecordCameras.GetItemChecked(i);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// HikvisionDeviceSystem
    public class Tvr60DeviceSystem : HikvisionDeviceSystem
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only this constructor runs InitializeComponent; with the other two, components stays
        /// null and Dispose skips it.
        /// </summary>
        public Tvr60DeviceSystem()
            :base()
        {
            InitializeComponent();
        }

        public Tvr60DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState)
        { }

        public Tvr60DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        { }   

        /// <summary>
        /// Hides label1 after the base method has set up the controls.
        /// </summary>
        protected override void InitControls()
        {
            base.InitControls();
            label1.Visible = false;
        }

        /// <summary>
        /// Lists one RS-485 channel name per camera in the device state, and does nothing when
        /// there is no state.
        /// </summary>
        protected override void PopulateChannelComboBox()
        {
            if (_deviceState == null)
            {
                return;
            }

            this.comboBoxRs485Channel.Items.Clear();
            for (int i = 0; i < _deviceState.Cameras.Count; i++)
            {
                string name;
                // Below 32 the name is the position plus one; otherwise CameraIndex 33 becomes "IP
                // Camera 2".
                if (_deviceState.Cameras[i].CameraIndex < 32)
                {
                    name = Convert.ToString(i + 1);
                }
                else
                {
                    name = "IP Camera " + (_deviceState.Cameras[i].CameraIndex - 32 + 1);
                }
                this.comboBoxRs485Channel.Items.Add(name);
            }
        }

        /// <summary>
        /// Each integer key is the value the combo box reports as selected, and the string beside
        /// it is the text shown. Dictionary.Add throws on a repeated key, so each key must be
        /// unique.
        /// </summary>
        protected override void PopulateRs232BaudRates()
        {
            Dictionary<int, string> rs232BaudRates = new Dictionary<int, string>();
            rs232BaudRates.Add(8, "4800");
            rs232BaudRates.Add(9, "9600");
            rs232BaudRates.Add(10, "19200");
            rs232BaudRates.Add(12, "57600");
            rs232BaudRates.Add(14, "115.2k");
            
            comboBoxRs232BaudRate.DataSource = new BindingSource(rs232BaudRates, null);
            comboBoxRs232BaudRate.DisplayMember = "value";
            comboBoxRs232BaudRate.ValueMember = "key";
        }

        /// <summary>
        /// Two work modes are offered, each keyed by the integer the combo box returns as its
        /// selected value.
        /// </summary>
        protected override void PopulateRs232WorkModes()
        {
            Dictionary<int, string> rs232WorkModes = new Dictionary<int, string>();
            rs232WorkModes.Add(1, "Console");
            rs232WorkModes.Add(2, "POS Text Overlay");
            
            comboBoxRs232WorkMode.DataSource = new BindingSource(rs232WorkModes, null);
            comboBoxRs232WorkMode.DisplayMember = "value";
            comboBoxRs232WorkMode.ValueMember = "key";
        }

        /// <summary>
        /// The same key scheme as the RS-232 list, with more entries; keys shared by both lists
        /// carry the same label in each.
        /// </summary>
        protected override void PopulateRs485BaudRates()
        {
            Dictionary<int, string> rs485BaudRates = new Dictionary<int, string>();
            rs485BaudRates.Add(6, "1200");
            rs485BaudRates.Add(7, "2400");
            rs485BaudRates.Add(8, "4800");
            rs485BaudRates.Add(9, "9600");
            rs485BaudRates.Add(10, "19200");
            rs485BaudRates.Add(11, "38400");
            rs485BaudRates.Add(12, "57600");
            rs485BaudRates.Add(13, "76800");
            rs485BaudRates.Add(14, "115.2k");

            comboBoxRs485BaudRate.DataSource = new BindingSource(rs485BaudRates, null);
            comboBoxRs485BaudRate.DisplayMember = "value";
            comboBoxRs485BaudRate.ValueMember = "key";
        }

        /// <summary>
        /// Runs after the base loader and maps the stored offset in minutes to a combo position: 30
        /// to 1, 60 to 2, 90 to 3, 120 to 4.
        /// </summary>
        protected override void LoadStateDst()
        {
            base.LoadStateDst();
            if (_deviceState.System.DstBiasMinute.HasValue)
            {
                switch (_deviceState.System.DstBiasMinute.Value)
                {
                    case 30: comboBoxDstBiasMinute.SelectedIndex = 1; break;
                    case 60: comboBoxDstBiasMinute.SelectedIndex = 2; break;
                    case 90: comboBoxDstBiasMinute.SelectedIndex = 3; break;
                    case 120: comboBoxDstBiasMinute.SelectedIndex = 4; break;
                    // Any other minute value, including 0, selects position 0. A stored 45
                    // therefore shows as position 0 and saves back as 0.
                    default: comboBoxDstBiasMinute.SelectedIndex = 0; break;
                }
            }
            else
            {
                // A missing offset leaves nothing selected, which SaveStateDst turns back into
                // null.
                comboBoxDstBiasMinute.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The reverse of LoadStateDst: combo positions 1 to 4 become 30, 60, 90 and 120 minutes.
        /// </summary>
        protected override void SaveStateDst()
        {
            base.SaveStateDst();
            if (comboBoxDstBiasMinute.SelectedIndex != -1)
            {
                switch (comboBoxDstBiasMinute.SelectedIndex)
                {
                    case 1: _deviceState.System.DstBiasMinute = 30; break;
                    case 2: _deviceState.System.DstBiasMinute = 60; break;
                    case 3: _deviceState.System.DstBiasMinute = 90; break;
                    case 4: _deviceState.System.DstBiasMinute = 120; break;
                    // Position 0, or any position beyond 4, stores 0 minutes.
                    default: _deviceState.System.DstBiasMinute = 0; break;
                }
            }
            else
            {
                // With no selection, the offset is cleared rather than set to zero.
                _deviceState.System.DstBiasMinute = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
    #endregion
}
