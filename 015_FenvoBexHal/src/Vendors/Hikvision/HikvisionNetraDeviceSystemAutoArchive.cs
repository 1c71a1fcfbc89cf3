/*
 * Edits the automatic archive settings held in a device's state object and shows the device's
 * current archive status. The constructor captures the camera list and archive state. Load
 * localizes the labels, fills the dropdowns, and then copies the state into the controls. OK
 * validates the input and writes the controls back into the same archive state. Per-camera content
 * flags are edited one camera at a time: switching cameras stores the shown flags for the previous
 * camera before loading the next one, and Copy pushes the shown flags to every checked camera. The
 * device-list and status buttons each allocate an unmanaged buffer, call the device through
 * interop, marshal the result into a struct and free the buffer.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// A dialog form whose protected fields and methods hold the working state, so a derived form
    /// can reuse the load, validate and save steps.
    /// </summary>
    public class HikvisionNetraDeviceSystemAutoArchive : Form
    {
        /// <summary>
        /// Source of the camera list, the archive state and the driver whose UserId is passed to
        /// every interop call; it is set only by the two-argument constructor.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Cameras in display order; a position in this list matches the same position in
        /// comboBoxCamera and in checkedListBoxRecordCameras.
        /// </summary>
        protected System.Collections.Generic.List<HikvisionStateCamera> _cameras;
        /// <summary>
        /// Stored from the constructor argument; nothing in this form reads it.
        /// </summary>
        protected ConfigMode _mode;
        /// <summary>
        /// Camera count taken once at construction; the guards and the list-filling loop use it
        /// instead of _cameras.Count.
        /// </summary>
        protected int _numberOfCameras;
        /// <summary>
        /// Archive settings that LoadState reads and SaveState, SaveStateArchiveCamera and
        /// cmdCopy_Click write into directly.
        /// </summary>
        protected HikvisionStateArchive _archiveState;
        /// <summary>
        /// Position in _cameras of the camera whose flags the content checkboxes show; it starts at
        /// 0 to match the first combo entry.
        /// </summary>
        protected int _currentCamera;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.GroupBox groupBoxCamera;
        private System.Windows.Forms.CheckBox checkBoxAlarm;
        private System.Windows.Forms.CheckBox checkBoxText;
        private System.Windows.Forms.CheckBox checkBoxMotion;
        private System.Windows.Forms.CheckBox checkBoxConstant;
        private System.Windows.Forms.CheckBox checkBoxManual;
        protected System.Windows.Forms.Label labelArchivePic;
        private System.Windows.Forms.CheckBox checkBoxArchivePic;
        protected System.Windows.Forms.ComboBox comboBoxCamera;
        protected System.Windows.Forms.Label labelVideoType;
        protected System.Windows.Forms.Label labelCamera;
        protected System.Windows.Forms.GroupBox groupBoxSchedule;
        protected System.Windows.Forms.ComboBox comboBoxInterval;
        protected System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        protected System.Windows.Forms.DateTimePicker dateTimePickerStart;
        protected System.Windows.Forms.Label labelInterval;
        protected System.Windows.Forms.Label labelEndTime;
        protected System.Windows.Forms.Label labelStartTime;
        protected System.Windows.Forms.CheckBox checkBoxEnableArchive;
        private System.Windows.Forms.GroupBox groupBoxDevice;
        protected System.Windows.Forms.Label labelCopyTo;
        protected System.Windows.Forms.CheckedListBox checkedListBoxRecordCameras;
        protected System.Windows.Forms.ComboBox comboBoxDeviceSelect;
        protected System.Windows.Forms.Label labelDeviceSelect;
        protected System.Windows.Forms.ComboBox comboBoxDeviceType;
        protected System.Windows.Forms.Label labelDeviceType;
        protected System.Windows.Forms.ComboBox comboBoxDeviceRule;
        protected System.Windows.Forms.Label labelDeviceRule;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        protected System.Windows.Forms.TextBox textBoxFreeSpace;
        protected System.Windows.Forms.Label labelFreeSpace;
        protected System.Windows.Forms.TextBox textBoxDeviceName;
        protected System.Windows.Forms.Label labelDeviceName;
        protected System.Windows.Forms.TextBox textBoxNextArchTime;
        protected System.Windows.Forms.Label labelNextArchTime;
        protected System.Windows.Forms.TextBox textBoxLastArchStatus;
        protected System.Windows.Forms.Label labelLastArchStatus;
        protected System.Windows.Forms.TextBox textBoxLastArchTime;
        protected System.Windows.Forms.Label labelLastArchTime;
        protected System.Windows.Forms.TextBox textBoxCurStatus;
        protected System.Windows.Forms.Label labelCurStatus;
        protected System.Windows.Forms.TextBox textBoxNasDir;
        protected System.Windows.Forms.Label labelNasDir;
        protected System.Windows.Forms.TextBox textBoxNasAddr;
        protected System.Windows.Forms.Label labelNasAddr;
        protected System.Windows.Forms.Button cmdGetStatus;
        protected System.Windows.Forms.Button buttonRecordCamerasNone;
        protected System.Windows.Forms.Button buttonRecordCamerasAll;
        protected System.Windows.Forms.Button cmdCopy;
        private System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.Button cmdDeviceSelect;

        #region Constructors (2)

        /// <summary>
        /// Builds the controls only, leaving every device field at its default, so the Load handler
        /// needs the two-argument constructor to have run.
        /// </summary>
        public HikvisionNetraDeviceSystemAutoArchive()
        {
            this.InitializeComponent();
        }

        public HikvisionNetraDeviceSystemAutoArchive(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            // Controls must exist before the change handler is attached to them below.
            this.InitializeComponent();
            _mode = mode;

            _deviceState = deviceState;
            // The count is captured here, so cameras added to deviceState later are not seen by
            // the guards that use _numberOfCameras.
            _cameras = deviceState.Cameras;
            _numberOfCameras = _cameras.Count;
            _archiveState = deviceState.StateNetraAdvSystem.StateArchive;

            // Hands InputControls_OnChange to the helper together with this form, so edits in the
            // input controls reach that handler.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(
                this,
                new EventHandler(InputControls_OnChange));
        }

        #endregion Constructors

        #region Protected Methods (10)

        /// <summary>
        /// Writes the dialog back into _archiveState when OK is clicked. It returns without writing
        /// when there are no cameras or when validation fails. On invalid input it sets
        /// DialogResult back to None, which keeps the dialog open even though buttonOk carries
        /// DialogResult.OK. The current camera's flags are flushed first, so edits made since the
        /// last camera switch are kept.
        /// </summary>
        protected void SaveState()
        {
            if (_cameras == null || _numberOfCameras == 0)
            {
                return;
            }
            if (!IsValidData())
            {
                // Clearing the result set by buttonOk's DialogResult.OK is what stops the form
                // from closing while the error icons are shown.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Done before the global fields so the camera currently on screen is not lost. The
            // other cameras were already saved when the selection moved away from them.
            this.SaveStateArchiveCamera();

            _archiveState.IsEnableAutoBackup = ConfigUtilities.GetValue(checkBoxEnableArchive);
            _archiveState.StartDateTime = ConfigUtilities.GetValue(dateTimePickerStart).Value;
            _archiveState.EndDateTime = ConfigUtilities.GetValue(dateTimePickerEnd).Value;
            _archiveState.AutoBackupIntervalTime = ConfigUtilities.GetValue(comboBoxInterval);
            _archiveState.OverWriteBackup = ConfigUtilities.GetValue(comboBoxDeviceRule);
            _archiveState.AutoBackupDiskType = ConfigUtilities.GetValue(comboBoxDeviceType);

            // Index 0 of the device-type combo is the local-device entry (key 0 in
            // PopulateArchiveDiskType). Only that branch stores a disk description, and only the
            // other branch stores the Nas address and directory, so the unused pair keeps its
            // previous value.
            if (comboBoxDeviceType.SelectedIndex == 0 && comboBoxDeviceSelect.Items.Count > 0)
            {
                // Math.Max turns a SelectedIndex of -1 into 0, so with nothing selected the first
                // listed disk is stored; the cast requires every item to be a KeyValuePair<int,
                // string>.
                KeyValuePair<int, string> item = (KeyValuePair<int, string>)comboBoxDeviceSelect.Items[Math.Max(comboBoxDeviceSelect.SelectedIndex, 0)];
                _archiveState.DiskDescription = item.Value;
            }
            else
            {
                _archiveState.NasIPAddress = this.textBoxNasAddr.Text;
                _archiveState.NasDirectory = this.textBoxNasDir.Text;
            }
        }


        #endregion Protected Methods

        #region Private Methods (10)

        /// <summary>
        /// Fires only on a user-committed change, so setting the value in code (as LoadState does)
        /// does not run this; LoadState calls EnablearchiveDeviceType itself for that reason.
        /// </summary>
        private void comboBoxDeviceType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.EnablearchiveDeviceType();
        }

        /// <summary>
        /// Switches the device group between the local-disk controls (index 0) and the Nas text
        /// boxes, so only the pair that SaveState will read is editable. Choosing the other type
        /// refills the Nas boxes from _archiveState. This discards any unsaved text typed in them
        /// earlier.
        /// </summary>
        private void EnablearchiveDeviceType()
        {
            if (comboBoxDeviceType.SelectedIndex == 0)
            {
                this.comboBoxDeviceSelect.Enabled = true;
                this.cmdDeviceSelect.Enabled = true;
                this.textBoxNasDir.Enabled = false;
                this.textBoxNasAddr.Enabled = false;
            }
            else
            {
                this.comboBoxDeviceSelect.Enabled = false;
                this.cmdDeviceSelect.Enabled = false;
                this.textBoxNasDir.Enabled = true;
                this.textBoxNasAddr.Enabled = true;
                ConfigUtilities.SetValue(this.textBoxNasDir, _archiveState.NasDirectory);
                ConfigUtilities.SetValue(this.textBoxNasAddr, _archiveState.NasIPAddress);
            }
        }

        /// <summary>
        /// The form closes through buttonOk's DialogResult unless SaveState resets it to None.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.SaveState();
        }

        /// <summary>
        /// Close without saving; _archiveState keeps whatever cmdCopy_Click or camera switches
        /// already wrote into it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs for every input control wired by the constructor. Non-checkbox controls get their
        /// background reset to the window color, and radio buttons are marked by setting Tag to 1.
        /// The sender must be a Control, or the cast throws.
        /// </summary>
        private void InputControls_OnChange(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;

            if (!(control is System.Windows.Forms.CheckBox))
            {
                control.BackColor = SystemColors.Window;
            }

            if (control is System.Windows.Forms.RadioButton)
            {
                control.Tag = 1;
            }
        }

        /// <summary>
        /// With no cameras, the settings, the device group and OK are disabled, but loading still
        /// continues. The order matters: the labels are localized, then InitControls fills the
        /// combos, and only then can LoadState select values in them.
        /// </summary>
        protected void HikvisionNetraDeviceSystemAutoArchive_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (_deviceState.Cameras.Count == 0)
            {
                this.groupBoxSettings.Enabled = false;
                this.groupBoxDevice.Enabled = false;
                this.buttonOk.Enabled = false;
            }

            this.LocalizeControls();
            this.InitControls();
            this.LoadState();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Initialize dropdown lists and other dynamic lists
        /// </summary>
        protected void InitControls()
        {
            PopulateArchiveInterval();
            PopulateCheckedListBoxRecordCamera();
            PopulateArchiveDiskFullRules();
            PopulateArchiveDiskType();
            comboBoxDeviceSelect.Items.Clear();
        }

        /// <summary>
        /// Every caption comes from CoordinatorText, replacing the designer's fixed English text;
        /// some entries reuse common or other-dialog text ids.
        /// </summary>
        protected void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveFormTitle);

            this.groupBoxSettings.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveGroupArchiveSettings);
            this.checkBoxEnableArchive.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelEnable);

            this.groupBoxSchedule.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveGroupArchiveSchedule);
            this.labelStartTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelStartTime);
            this.labelEndTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelEndTime);
            this.labelInterval.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelInterval);

            this.groupBoxCamera.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveGroupArchiveContent);
            this.labelCamera.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelSelectCamera);
            this.labelVideoType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelVideoType);
            this.labelArchivePic.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelArchivePicture);
            this.checkBoxManual.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelManual);
            this.checkBoxConstant.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelConstant);
            this.checkBoxMotion.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelMotion);
            this.checkBoxText.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelTextInsertion);
            this.checkBoxAlarm.Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);

            this.labelCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyToCamera);
            this.cmdCopy.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);
            this.buttonRecordCamerasAll.Text = CoordinatorText.GetText(TextId.CommonButtonAll);
            this.buttonRecordCamerasNone.Text = CoordinatorText.GetText(TextId.CommonButtonNone);

            this.groupBoxDevice.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveGroupArchiveDevice);
            this.labelDeviceRule.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelDeviceRule);
            this.labelDeviceType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelDeviceType);
            this.labelDeviceSelect.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelDeviceSelect);
            this.labelNasAddr.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelNasAddress);
            this.labelNasDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelNasDirectory);

            this.groupBoxStatus.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveGroupArchiveStatus);
            this.labelCurStatus.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelCurrentStatus);
            this.labelLastArchTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelLastArchTime);
            this.labelLastArchStatus.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelLastArchStatus);
            this.labelNextArchTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelNextArchTime);
            this.labelDeviceName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelDeviceName);
            this.labelFreeSpace.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLabelFreeSpace);
            this.cmdGetStatus.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveButtonGetStatus);

            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        /// <summary>
        /// Copies _archiveState into the controls. The per-camera flags are loaded for
        /// _currentCamera only. The device type is set last, and then EnablearchiveDeviceType is
        /// called, because setting a value in code does not raise SelectionChangeCommitted.
        /// </summary>
        protected void LoadState()
        {
            ConfigUtilities.SetValue(checkBoxEnableArchive, _archiveState.IsEnableAutoBackup);
            ConfigUtilities.SetValue(dateTimePickerStart, _archiveState.StartDateTime);
            ConfigUtilities.SetValue(dateTimePickerEnd, _archiveState.EndDateTime);
            ConfigUtilities.SetValue(comboBoxInterval, _archiveState.AutoBackupIntervalTime);
            LoadStateArchiveCamera();
            ConfigUtilities.SetValue(comboBoxDeviceRule, _archiveState.OverWriteBackup);
            ConfigUtilities.SetValue(comboBoxDeviceType, _archiveState.AutoBackupDiskType);

            this.EnablearchiveDeviceType();
        }

        /// <summary>
        /// Shows the stored flags of the camera at _currentCamera. The ArchiveType entry is chosen
        /// by list position for ordinary cameras, but by CameraIndex for IP cameras. For example,
        /// with cameras [analog, analog, IP whose CameraIndex is 32], selecting position 1 reads
        /// ArchiveType[1], and selecting position 2 reads ArchiveType[32].
        /// </summary>
        protected void LoadStateArchiveCamera()
        {
            if (_cameras == null || _numberOfCameras == 0)
            {
                return;
            }

            // BACKUP TYPE FOR ENCODERS
            int idx = _currentCamera;
            if (_cameras[_currentCamera].IsIPCamera)
            {
                idx = _cameras[_currentCamera].CameraIndex;
            }
            HikvisionStateBackupType backupType = _archiveState.ArchiveType[idx];
            ConfigUtilities.SetValue(checkBoxArchivePic, backupType.IsBackupPicture);
            ConfigUtilities.SetValue(checkBoxManual, backupType.IsBackupManualRecord);
            ConfigUtilities.SetValue(checkBoxConstant, backupType.IsBackupScheduleRecord);
            ConfigUtilities.SetValue(checkBoxMotion, backupType.IsBackupMotionRecord);
            ConfigUtilities.SetValue(checkBoxText, backupType.IsBackupTextInRecord);
            ConfigUtilities.SetValue(checkBoxAlarm, backupType.IsBackupAlarmRecord);
        }

        /// <summary>
        /// Clears old error icons, then checks every rule without stopping at the first failure, so
        /// all failing controls are marked at once. The result is false if any rule fails.
        /// </summary>
        protected bool IsValidData()
        {
            this.errorProvider.Clear();
            // Only the time of day is compared; the dates are ignored. A start of 22:00 and an end
            // of 06:00 fails even when the end date is later, and equal times also fail because of
            // >=.
            TimeSpan timeStart = dateTimePickerStart.Value.TimeOfDay;
            TimeSpan timeEnd = dateTimePickerEnd.Value.TimeOfDay;
            string msg = string.Empty;
            bool isValidData = true;

            if (timeStart.TotalSeconds >= timeEnd.TotalSeconds)
            {
                msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveMsgEndTimeError);
                errorProvider.SetError(this.dateTimePickerEnd, msg);
                isValidData = false;
            }

            // A missing local disk is an error only when the local type is chosen and archiving is
            // enabled; with archiving off, an empty disk list passes.
            if ((comboBoxDeviceType.SelectedIndex == 0) && (comboBoxDeviceSelect.Items.Count == 0) && (checkBoxEnableArchive.Checked))
            {
                msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveMsgNoArchiveDeviceFound);
                errorProvider.SetError(this.comboBoxDeviceSelect, msg);
                isValidData = false;
            }

            // Enabled stands in for the Nas type being chosen, since EnablearchiveDeviceType
            // enables this box only then. The address is checked with DataValidation, and its
            // message becomes the error text.
            if (this.textBoxNasAddr.Enabled)
            {
                if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxNasAddr), out msg, false))
                {
                    errorProvider.SetError(this.textBoxNasAddr, msg);
                    isValidData = false;
                }
            }

            return isValidData;
        }

        private void cmdDeviceSelect_Click(object sender, EventArgs e)
        {
            UploadDiskAbilityList();
        }

        private void cmdGetStatus_Click(object sender, EventArgs e)
        {
            GetAutoArchiveStatus();
        }
        #endregion Private Methods

        #region Private Static Methods (1)

        /// <summary>
        /// Binds the interval choices as key and text pairs: keys 0 to 4 are 1, 2, 4, 8 and 24
        /// hours, and key 255 is the once-only entry. The keys are not hour counts; for example,
        /// the 8-hour entry has key 3. These keys are what LoadState selects and SaveState reads
        /// through ConfigUtilities.
        /// </summary>
        protected void PopulateArchiveInterval()
        {
            Dictionary<int, string> intervals = new Dictionary<int, string>();

            string msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionOneHour);
            intervals.Add(0, msg);

            msg = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionMoreHours), 2);
            intervals.Add(1, msg);

            msg = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionMoreHours), 4);
            intervals.Add(2, msg);

            msg = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionMoreHours), 8);
            intervals.Add(3, msg);

            msg = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionMoreHours), 24);
            intervals.Add(4, msg);

            msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionOnceOnly);
            intervals.Add(255, msg);

            ConfigUtilities.BindComboBoxWithValues(comboBoxInterval, intervals);
        }

        /// <summary>
        /// Key 0 is the stop-archiving rule and key 1 is overwrite; these are the values exchanged
        /// with OverWriteBackup.
        /// </summary>
        protected void PopulateArchiveDiskFullRules()
        {
            Dictionary<int, string> rules = new Dictionary<int, string>();

            string msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionStopArchiving);
            rules.Add(0, msg);

            msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionOverwrite);
            rules.Add(1, msg);

            ConfigUtilities.BindComboBoxWithValues(comboBoxDeviceRule, rules);
        }

        /// <summary>
        /// Offers the local-device type always, and the network-storage type with key 1 only when
        /// IsNasSupported says so. With a single entry, the Nas branch of EnablearchiveDeviceType
        /// is unreachable from the UI. Reading .Value on a null IsNasSupported throws
        /// InvalidOperationException.
        /// </summary>
        protected void PopulateArchiveDiskType()
        {
            Dictionary<int, string> diskTypes = new Dictionary<int, string>();

            string msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionLocalDevice);
            diskTypes.Add(0, msg);

            if (_archiveState.IsNasSupported.Value)
            {
                msg = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveOptionNetworkStorage);
                diskTypes.Add(1, msg);
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxDeviceType, diskTypes);
        }

        /// <summary>
        /// Replaces the designer's sixteen placeholder entries with one entry per camera, filling
        /// both the copy-target list and the camera selector in the same order. A camera with a
        /// title shows it; otherwise it is numbered from 1 by position, using the IP-camera text or
        /// the camera text. Selecting index 0 at the end needs at least one camera, which the early
        /// return guarantees.
        /// </summary>
        protected virtual void PopulateCheckedListBoxRecordCamera()
        {
            checkedListBoxRecordCameras.Items.Clear();
            comboBoxCamera.Items.Clear();

            if (_cameras == null || _numberOfCameras == 0)
            {
                return;
            }

            string msgCamera = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedCheckBoxCamera);
            string msgIp = string.Empty;
            string item = string.Empty;

            for (int i = 0; i < _numberOfCameras; i++)
            {
                if (string.IsNullOrEmpty(_cameras[i].Title))
                {
                    if (_cameras[i].IsIPCamera)
                    {
                        msgIp = string.Format(CoordinatorText.GetText(TextId.CommonTextIPCamera), i + 1);
                        item = msgIp;
                    }
                    else
                    {
                        item = string.Format(msgCamera, i + 1);
                    }
                }
                else
                {
                    item = _cameras[i].Title;
                }
                checkedListBoxRecordCameras.Items.Add(item);
                comboBoxCamera.Items.Add(item);
            }
            comboBoxCamera.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks every copy target; cmdCopy_Click then overwrites the flags of all cameras.
        /// </summary>
        private void buttonRecordCamerasAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                checkedListBoxRecordCameras.SetItemChecked(i, true);
            }
        }

        private void buttonRecordCamerasNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                checkedListBoxRecordCameras.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Saves the shown flags to the old camera before changing _currentCamera, then loads the
        /// new one. Reversing this order would write the old camera's edits onto the newly selected
        /// camera.
        /// </summary>
        private void comboBoxCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.SaveStateArchiveCamera();
            _currentCamera = this.comboBoxCamera.SelectedIndex;
            this.LoadStateArchiveCamera();
        }

        /// <summary>
        /// Writes the checkbox values now on screen into the ArchiveType entry of every checked
        /// camera, using the same position-or-CameraIndex mapping as the load and save methods. The
        /// selected camera itself is updated only if it is checked, or later by SaveState or a
        /// camera switch. List position i is used to index _cameras, so both must stay in the same
        /// order.
        /// </summary>
        private void cmdCopy_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                if (checkedListBoxRecordCameras.GetItemChecked(i))
                {
                    int idx = i;
                    if (_cameras[i].IsIPCamera)
                    {
                        idx = _cameras[i].CameraIndex;
                    }
                    HikvisionStateBackupType backupType = _archiveState.ArchiveType[idx];
                    backupType.IsBackupPicture = ConfigUtilities.GetValue(checkBoxArchivePic);
                    backupType.IsBackupManualRecord = ConfigUtilities.GetValue(checkBoxManual);
                    backupType.IsBackupScheduleRecord = ConfigUtilities.GetValue(checkBoxConstant);
                    backupType.IsBackupMotionRecord = ConfigUtilities.GetValue(checkBoxMotion);
                    backupType.IsBackupTextInRecord = ConfigUtilities.GetValue(checkBoxText);
                    backupType.IsBackupAlarmRecord = ConfigUtilities.GetValue(checkBoxAlarm);
                }
            }
        }


        #endregion Private Static Methods

        #region Protected Methods

        /// <summary>
        /// Mirror of LoadStateArchiveCamera, writing the checkboxes into the same ArchiveType
        /// entry. Unlike that method it has no empty-list guard, so callers must have cameras;
        /// SaveState checks for this, and the camera combo is empty without them.
        /// </summary>
        protected void SaveStateArchiveCamera()
        {
            // BACKUP TYPE FOR ENCODERS
            int idx = _currentCamera;
            if (_cameras[_currentCamera].IsIPCamera)
            {
                idx = _cameras[_currentCamera].CameraIndex;
            }
            HikvisionStateBackupType backupType = _archiveState.ArchiveType[idx];
            backupType.IsBackupPicture = ConfigUtilities.GetValue(checkBoxArchivePic);
            backupType.IsBackupManualRecord = ConfigUtilities.GetValue(checkBoxManual);
            backupType.IsBackupScheduleRecord = ConfigUtilities.GetValue(checkBoxConstant);
            backupType.IsBackupMotionRecord = ConfigUtilities.GetValue(checkBoxMotion);
            backupType.IsBackupTextInRecord = ConfigUtilities.GetValue(checkBoxText);
            backupType.IsBackupAlarmRecord = ConfigUtilities.GetValue(checkBoxAlarm);
        }
        #endregion Protected Methods
        #region Private Methods

        /// <summary>
        /// Builds a list of disks on archive device which may be used to archive.
        /// </summary>
        protected void UploadDiskAbilityList()
        {
            NET_DVR_DISKABILITY_LIST diskAbilityList = default(NET_DVR_DISKABILITY_LIST);

            int size = Marshal.SizeOf(typeof(NET_DVR_DISKABILITY_LIST));
            IntPtr ptrArchStatusConfig = IntPtr.Zero;
            try
            {
                // The buffer is sized from the managed struct layout, and the native call writes
                // the list into it; the finally block frees it on every path.
                ptrArchStatusConfig = Marshal.AllocHGlobal(size);
                bool success = HikvisionInterop.NET_DVR_GetDiskList(
                    _deviceState.DeviceDriver.UserId,
                    ptrArchStatusConfig);

                if (!success)
                {
                    // DISPLAY ERROR MESSAGE
                    uint errorCode = HikvisionInterop.NET_DVR_GetLastError();
                    // The message starts as the ErrorCodeHikSdk member name for the code. A code
                    // with no member gives a null name, and the exception then carries its default
                    // message.
                    string msg = Enum.GetName(typeof(ErrorCodeHikSdk), (int)errorCode);
                    // For error code 60 the enum name is replaced by the localized no-device text
                    // followed by the insert-device text.
                    if (errorCode == 60)
                    {
                        msg = string.Format(
                            "{0}! {1}",
                            CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveMsgNoArchiveDeviceFound),
                            CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveMsgInsertArchiveDevice));
                    }

                    // Throwing here routes the failure to the same catch as a marshalling error,
                    // so both end in one warning box.
                    throw new Exception(msg);
                }

                diskAbilityList = (NET_DVR_DISKABILITY_LIST)Marshal.PtrToStructure(
                        ptrArchStatusConfig,
                        typeof(NET_DVR_DISKABILITY_LIST));
            }
            catch (Exception ex)
            {
                string msgTitle = CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader);
                MessageBox.Show(ex.Message, msgTitle);
                return;
            }
            finally
            {
                Marshal.FreeHGlobal(ptrArchStatusConfig);
            }

            Dictionary<int, string> devices = new Dictionary<int, string>();
            // Reads NodeNum entries; for example, a NodeNum of 2 yields keys 0 and 1 with the
            // first two descriptions, and key 0 is then selected.
            for (int i = 0; i < diskAbilityList.NodeNum; i++)
            {
                NET_DVR_DESC_NODE node = diskAbilityList.DescNode[i];
                devices.Add(i, node.Description);
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxDeviceSelect, devices);
            if (devices.Count > 0)
            {
                comboBoxDeviceSelect.SelectedIndex = 0;
            }
            // Removes the no-device error that IsValidData may have set on the combo before the
            // upload.
            errorProvider.Clear();
        }

        /// <summary>
        /// Reads the current archive status from the device into an unmanaged buffer of the
        /// struct's size and shows it. On failure it shows a localized warning. Unlike the disk
        /// upload there is no catch, so a marshalling exception leaves this method, though the
        /// buffer is still freed.
        /// </summary>
        protected void GetAutoArchiveStatus()
        {
            NET_DVR_AUTOBACKUP_STATUS_V30 archiveStatus = default(NET_DVR_AUTOBACKUP_STATUS_V30);

            int size = Marshal.SizeOf(typeof(NET_DVR_AUTOBACKUP_STATUS_V30));
            IntPtr ptrArchStatusConfig = IntPtr.Zero;
            try
            {
                ptrArchStatusConfig = Marshal.AllocHGlobal(size);
                uint returned = 0;
                bool success = HikvisionInterop.NET_DVR_GetDVRConfig(
                    _deviceState.DeviceDriver.UserId,
                    (uint)DeviceConfigCommand.NET_DVR_GET_AUTOBACKUP_STATUS_V30,
                    0,
                    ptrArchStatusConfig,
                    (uint)size,
                    out returned);

                if (success)
                {
                    archiveStatus = (NET_DVR_AUTOBACKUP_STATUS_V30)Marshal.PtrToStructure(
                        ptrArchStatusConfig,
                        typeof(NET_DVR_AUTOBACKUP_STATUS_V30));

                    DisplayArchiveStatus(archiveStatus);
                }
                else
                {
                    string msgTitle = CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader);
                    string msgFailed = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveMsgFailedGetStatus);

                    MessageBox.Show(msgFailed, msgTitle);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrArchStatusConfig);
            }
        }

        /// <summary>
        /// Maps the status codes to localized text. Any CurStatus other than 1 or 2 shows the
        /// no-schedule text, and any LastStatus outside 1 to 8 shows the completed text. The time,
        /// name and free-space boxes are filled only when their values pass the checks below;
        /// otherwise they keep the text from an earlier query.
        /// </summary>
        protected void DisplayArchiveStatus(NET_DVR_AUTOBACKUP_STATUS_V30 archiveStatus)
        {
            string status = string.Empty;

            switch (archiveStatus.CurStatus)
            {
                case 0: // 0-No backup plan,
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveCurStatusNoSchedule);
                    break;

                case 1: // 1-Backup now.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveCurStatusBackupNow);
                    break;

                case 2: // 2-Stop the backup.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveCurStatusStop);
                    break;

                default:
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveCurStatusNoSchedule);
                    break;
            }
            this.textBoxCurStatus.Text = status;

            switch (archiveStatus.LastStatus)
            {
                case 0: // 0-Backup successfully.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusCompleted);
                    break;

                case 1: // 1-Insufficient free space for backup configuration.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFull);
                    break;

                case 2: // 2-the backuping device is busy.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevBusy);
                    break;

                case 3: // 3-cannot find the backup device.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNotExist);
                    break;

                case 4: // 4-cannot format.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFormatError);
                    break;

                case 5: // 5-cannot burn CDROM.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNoCD);
                    break;

                case 6: // 6-read-only disk.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevReadOnly);
                    break;

                case 7: // 7-error occurs in the backup device.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedDevError);
                    break;

                case 8: // 8-error occurs in the backup file.
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusFailedArchiveErr);
                    break;

                default:
                    status = CoordinatorText.GetText(TextId.HikvisionDeviceAutoArchiveLastBackupStatusCompleted);
                    break;
            }
            this.textBoxLastArchStatus.Text = status;

            DateTime time;
            // A year not above 1900 is treated as no time reported and leaves the box untouched. A
            // valid time is shown as the long date followed by the long time in the current
            // culture.
            if (archiveStatus.LastTime.Year > 1900)
            {
                time = archiveStatus.LastTime.AsDateTime;
                this.textBoxLastArchTime.Text = string.Format("{0} {1}", time.ToLongDateString(), time.ToLongTimeString());

            }
            if (archiveStatus.NextTime.Year > 1900)
            {
                time = archiveStatus.NextTime.AsDateTime;
                this.textBoxNextArchTime.Text = string.Format("{0} {1}", time.ToLongDateString(), time.ToLongTimeString());
            }
            this.textBoxDeviceName.Text = archiveStatus.DiskDescription;
            // A free space of zero leaves the box unchanged; for example, a DiskFree of 2048 is
            // shown as "2048 MB".
            if (archiveStatus.DiskFree > 0)
            {
                this.textBoxFreeSpace.Text = string.Format("{0} MB", archiveStatus.DiskFree);
            }
        }
        #endregion Private Methods

        /// <summary>
        /// Disposes the component container, which owns the error provider, before the base form
        /// cleans up the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. OK and Cancel carry fixed
        /// dialog results and are set as the accept and cancel buttons, so Enter and Escape reach
        /// the same handlers. The sixteen camera entries and the English captions are placeholders
        /// that InitControls and LocalizeControls replace on Load. The error provider is parented
        /// to this form, and both date pickers use the custom MM/dd/yyy HH:mm:ss format with a
        /// minimum of 1900-01-01.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxCamera = new System.Windows.Forms.GroupBox();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.labelCopyTo = new System.Windows.Forms.Label();
            this.checkedListBoxRecordCameras = new System.Windows.Forms.CheckedListBox();
            this.buttonRecordCamerasNone = new System.Windows.Forms.Button();
            this.buttonRecordCamerasAll = new System.Windows.Forms.Button();
            this.checkBoxAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxText = new System.Windows.Forms.CheckBox();
            this.checkBoxMotion = new System.Windows.Forms.CheckBox();
            this.checkBoxConstant = new System.Windows.Forms.CheckBox();
            this.checkBoxManual = new System.Windows.Forms.CheckBox();
            this.labelArchivePic = new System.Windows.Forms.Label();
            this.checkBoxArchivePic = new System.Windows.Forms.CheckBox();
            this.comboBoxCamera = new System.Windows.Forms.ComboBox();
            this.labelVideoType = new System.Windows.Forms.Label();
            this.labelCamera = new System.Windows.Forms.Label();
            this.groupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.comboBoxInterval = new System.Windows.Forms.ComboBox();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelInterval = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.checkBoxEnableArchive = new System.Windows.Forms.CheckBox();
            this.groupBoxDevice = new System.Windows.Forms.GroupBox();
            this.cmdDeviceSelect = new System.Windows.Forms.Button();
            this.textBoxNasDir = new System.Windows.Forms.TextBox();
            this.labelNasDir = new System.Windows.Forms.Label();
            this.textBoxNasAddr = new System.Windows.Forms.TextBox();
            this.labelNasAddr = new System.Windows.Forms.Label();
            this.comboBoxDeviceSelect = new System.Windows.Forms.ComboBox();
            this.labelDeviceSelect = new System.Windows.Forms.Label();
            this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.comboBoxDeviceRule = new System.Windows.Forms.ComboBox();
            this.labelDeviceRule = new System.Windows.Forms.Label();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.cmdGetStatus = new System.Windows.Forms.Button();
            this.textBoxFreeSpace = new System.Windows.Forms.TextBox();
            this.labelFreeSpace = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.textBoxNextArchTime = new System.Windows.Forms.TextBox();
            this.labelNextArchTime = new System.Windows.Forms.Label();
            this.textBoxLastArchStatus = new System.Windows.Forms.TextBox();
            this.labelLastArchStatus = new System.Windows.Forms.Label();
            this.textBoxLastArchTime = new System.Windows.Forms.TextBox();
            this.labelLastArchTime = new System.Windows.Forms.Label();
            this.textBoxCurStatus = new System.Windows.Forms.TextBox();
            this.labelCurStatus = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxCamera.SuspendLayout();
            this.groupBoxSchedule.SuspendLayout();
            this.groupBoxDevice.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(402, 501);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.Black;
            this.buttonOk.Location = new System.Drawing.Point(313, 501);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.groupBoxCamera);
            this.groupBoxSettings.Controls.Add(this.groupBoxSchedule);
            this.groupBoxSettings.Controls.Add(this.checkBoxEnableArchive);
            this.groupBoxSettings.Location = new System.Drawing.Point(18, 25);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(370, 470);
            this.groupBoxSettings.TabIndex = 26;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Archive Settings";
            // 
            // groupBoxCamera
            // 
            this.groupBoxCamera.Controls.Add(this.cmdCopy);
            this.groupBoxCamera.Controls.Add(this.labelCopyTo);
            this.groupBoxCamera.Controls.Add(this.checkedListBoxRecordCameras);
            this.groupBoxCamera.Controls.Add(this.buttonRecordCamerasNone);
            this.groupBoxCamera.Controls.Add(this.buttonRecordCamerasAll);
            this.groupBoxCamera.Controls.Add(this.checkBoxAlarm);
            this.groupBoxCamera.Controls.Add(this.checkBoxText);
            this.groupBoxCamera.Controls.Add(this.checkBoxMotion);
            this.groupBoxCamera.Controls.Add(this.checkBoxConstant);
            this.groupBoxCamera.Controls.Add(this.checkBoxManual);
            this.groupBoxCamera.Controls.Add(this.labelArchivePic);
            this.groupBoxCamera.Controls.Add(this.checkBoxArchivePic);
            this.groupBoxCamera.Controls.Add(this.comboBoxCamera);
            this.groupBoxCamera.Controls.Add(this.labelVideoType);
            this.groupBoxCamera.Controls.Add(this.labelCamera);
            this.groupBoxCamera.Location = new System.Drawing.Point(6, 183);
            this.groupBoxCamera.Name = "groupBoxCamera";
            this.groupBoxCamera.Size = new System.Drawing.Size(349, 277);
            this.groupBoxCamera.TabIndex = 2;
            this.groupBoxCamera.TabStop = false;
            this.groupBoxCamera.Text = "Archive Content";
            // 
            // cmdCopy
            // 
            this.cmdCopy.AutoEllipsis = true;
            this.cmdCopy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCopy.Location = new System.Drawing.Point(234, 244);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(75, 20);
            this.cmdCopy.TabIndex = 18;
            this.cmdCopy.Text = "Copy";
            this.cmdCopy.UseVisualStyleBackColor = true;
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // labelCopyTo
            // 
            this.labelCopyTo.AutoEllipsis = true;
            this.labelCopyTo.Location = new System.Drawing.Point(15, 150);
            this.labelCopyTo.Name = "labelCopyTo";
            this.labelCopyTo.Size = new System.Drawing.Size(90, 18);
            this.labelCopyTo.TabIndex = 17;
            this.labelCopyTo.Text = "Copy to Camera";
            // 
            // checkedListBoxRecordCameras
            // 
            this.checkedListBoxRecordCameras.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBoxRecordCameras.CheckOnClick = true;
            this.checkedListBoxRecordCameras.FormattingEnabled = true;
            this.checkedListBoxRecordCameras.Items.AddRange(new object[] {
            "Camera 1",
            "Camera 2",
            "Camera 3",
            "Camera 4",
            "Camera 5",
            "Camera 6",
            "Camera 7",
            "Camera 8",
            "Camera 9",
            "Camera 10",
            "Camera 11",
            "Camera 12",
            "Camera 13",
            "Camera 14",
            "Camera 15",
            "Camera 16"});
            this.checkedListBoxRecordCameras.Location = new System.Drawing.Point(59, 171);
            this.checkedListBoxRecordCameras.Name = "checkedListBoxRecordCameras";
            this.checkedListBoxRecordCameras.Size = new System.Drawing.Size(250, 64);
            this.checkedListBoxRecordCameras.TabIndex = 7;
            // 
            // buttonRecordCamerasNone
            // 
            this.buttonRecordCamerasNone.AutoEllipsis = true;
            this.buttonRecordCamerasNone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRecordCamerasNone.Location = new System.Drawing.Point(59, 244);
            this.buttonRecordCamerasNone.Name = "buttonRecordCamerasNone";
            this.buttonRecordCamerasNone.Size = new System.Drawing.Size(75, 20);
            this.buttonRecordCamerasNone.TabIndex = 9;
            this.buttonRecordCamerasNone.Text = "None";
            this.buttonRecordCamerasNone.UseVisualStyleBackColor = true;
            this.buttonRecordCamerasNone.Click += new System.EventHandler(this.buttonRecordCamerasNone_Click);
            // 
            // buttonRecordCamerasAll
            // 
            this.buttonRecordCamerasAll.AutoEllipsis = true;
            this.buttonRecordCamerasAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRecordCamerasAll.Location = new System.Drawing.Point(140, 244);
            this.buttonRecordCamerasAll.Name = "buttonRecordCamerasAll";
            this.buttonRecordCamerasAll.Size = new System.Drawing.Size(75, 20);
            this.buttonRecordCamerasAll.TabIndex = 8;
            this.buttonRecordCamerasAll.Text = "All";
            this.buttonRecordCamerasAll.UseVisualStyleBackColor = true;
            this.buttonRecordCamerasAll.Click += new System.EventHandler(this.buttonRecordCamerasAll_Click);
            // 
            // checkBoxAlarm
            // 
            this.checkBoxAlarm.Location = new System.Drawing.Point(120, 123);
            this.checkBoxAlarm.Name = "checkBoxAlarm";
            this.checkBoxAlarm.Size = new System.Drawing.Size(86, 18);
            this.checkBoxAlarm.TabIndex = 6;
            this.checkBoxAlarm.Text = "Alarm";
            this.checkBoxAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxText
            // 
            this.checkBoxText.Location = new System.Drawing.Point(212, 99);
            this.checkBoxText.Name = "checkBoxText";
            this.checkBoxText.Size = new System.Drawing.Size(125, 18);
            this.checkBoxText.TabIndex = 5;
            this.checkBoxText.Text = "Text Insertion";
            this.checkBoxText.UseVisualStyleBackColor = true;
            // 
            // checkBoxMotion
            // 
            this.checkBoxMotion.Location = new System.Drawing.Point(120, 99);
            this.checkBoxMotion.Name = "checkBoxMotion";
            this.checkBoxMotion.Size = new System.Drawing.Size(86, 18);
            this.checkBoxMotion.TabIndex = 4;
            this.checkBoxMotion.Text = "Motion";
            this.checkBoxMotion.UseVisualStyleBackColor = true;
            // 
            // checkBoxConstant
            // 
            this.checkBoxConstant.Location = new System.Drawing.Point(212, 75);
            this.checkBoxConstant.Name = "checkBoxConstant";
            this.checkBoxConstant.Size = new System.Drawing.Size(125, 18);
            this.checkBoxConstant.TabIndex = 3;
            this.checkBoxConstant.Text = "Constant";
            this.checkBoxConstant.UseVisualStyleBackColor = true;
            // 
            // checkBoxManual
            // 
            this.checkBoxManual.Location = new System.Drawing.Point(120, 75);
            this.checkBoxManual.Name = "checkBoxManual";
            this.checkBoxManual.Size = new System.Drawing.Size(86, 18);
            this.checkBoxManual.TabIndex = 2;
            this.checkBoxManual.Text = "Manual";
            this.checkBoxManual.UseVisualStyleBackColor = true;
            // 
            // labelArchivePic
            // 
            this.labelArchivePic.AutoEllipsis = true;
            this.labelArchivePic.Location = new System.Drawing.Point(15, 50);
            this.labelArchivePic.Name = "labelArchivePic";
            this.labelArchivePic.Size = new System.Drawing.Size(90, 18);
            this.labelArchivePic.TabIndex = 8;
            this.labelArchivePic.Text = "Archive Picture:";
            // 
            // checkBoxArchivePic
            // 
            this.checkBoxArchivePic.AutoSize = true;
            this.checkBoxArchivePic.Location = new System.Drawing.Point(120, 50);
            this.checkBoxArchivePic.Name = "checkBoxArchivePic";
            this.checkBoxArchivePic.Size = new System.Drawing.Size(15, 14);
            this.checkBoxArchivePic.TabIndex = 1;
            this.checkBoxArchivePic.UseVisualStyleBackColor = true;
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.FormattingEnabled = true;
            this.comboBoxCamera.Location = new System.Drawing.Point(120, 20);
            this.comboBoxCamera.Name = "comboBoxCamera";
            this.comboBoxCamera.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCamera.TabIndex = 0;
            this.comboBoxCamera.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCamera_SelectionChangeCommitted);
            // 
            // labelVideoType
            // 
            this.labelVideoType.AutoEllipsis = true;
            this.labelVideoType.Location = new System.Drawing.Point(15, 75);
            this.labelVideoType.Name = "labelVideoType";
            this.labelVideoType.Size = new System.Drawing.Size(90, 18);
            this.labelVideoType.TabIndex = 2;
            this.labelVideoType.Text = "Video Type:";
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.Location = new System.Drawing.Point(15, 22);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(90, 18);
            this.labelCamera.TabIndex = 1;
            this.labelCamera.Text = "Select Camera:";
            // 
            // groupBoxSchedule
            // 
            this.groupBoxSchedule.Controls.Add(this.comboBoxInterval);
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerEnd);
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerStart);
            this.groupBoxSchedule.Controls.Add(this.labelInterval);
            this.groupBoxSchedule.Controls.Add(this.labelEndTime);
            this.groupBoxSchedule.Controls.Add(this.labelStartTime);
            this.groupBoxSchedule.Location = new System.Drawing.Point(6, 49);
            this.groupBoxSchedule.Name = "groupBoxSchedule";
            this.groupBoxSchedule.Size = new System.Drawing.Size(349, 128);
            this.groupBoxSchedule.TabIndex = 1;
            this.groupBoxSchedule.TabStop = false;
            this.groupBoxSchedule.Text = "Archive Schedule";
            // 
            // comboBoxInterval
            // 
            this.comboBoxInterval.FormattingEnabled = true;
            this.comboBoxInterval.Location = new System.Drawing.Point(120, 92);
            this.comboBoxInterval.Name = "comboBoxInterval";
            this.comboBoxInterval.Size = new System.Drawing.Size(200, 21);
            this.comboBoxInterval.TabIndex = 2;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "MM/dd/yyy HH:mm:ss";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(120, 58);
            this.dateTimePickerEnd.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerEnd.TabIndex = 1;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "MM/dd/yyy HH:mm:ss";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(120, 23);
            this.dateTimePickerStart.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerStart.TabIndex = 0;
            // 
            // labelInterval
            // 
            this.labelInterval.AutoEllipsis = true;
            this.labelInterval.Location = new System.Drawing.Point(15, 95);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(90, 18);
            this.labelInterval.TabIndex = 2;
            this.labelInterval.Text = "Interval:";
            // 
            // labelEndTime
            // 
            this.labelEndTime.AutoEllipsis = true;
            this.labelEndTime.Location = new System.Drawing.Point(15, 60);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.Size = new System.Drawing.Size(90, 18);
            this.labelEndTime.TabIndex = 1;
            this.labelEndTime.Text = "End Time:";
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoEllipsis = true;
            this.labelStartTime.Location = new System.Drawing.Point(15, 25);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(90, 18);
            this.labelStartTime.TabIndex = 0;
            this.labelStartTime.Text = "Start Time:";
            // 
            // checkBoxEnableArchive
            // 
            this.checkBoxEnableArchive.Location = new System.Drawing.Point(41, 19);
            this.checkBoxEnableArchive.Name = "checkBoxEnableArchive";
            this.checkBoxEnableArchive.Size = new System.Drawing.Size(194, 24);
            this.checkBoxEnableArchive.TabIndex = 0;
            this.checkBoxEnableArchive.Text = "Enable Auto Archive";
            this.checkBoxEnableArchive.UseVisualStyleBackColor = true;
            // 
            // groupBoxDevice
            // 
            this.groupBoxDevice.Controls.Add(this.cmdDeviceSelect);
            this.groupBoxDevice.Controls.Add(this.textBoxNasDir);
            this.groupBoxDevice.Controls.Add(this.labelNasDir);
            this.groupBoxDevice.Controls.Add(this.textBoxNasAddr);
            this.groupBoxDevice.Controls.Add(this.labelNasAddr);
            this.groupBoxDevice.Controls.Add(this.comboBoxDeviceSelect);
            this.groupBoxDevice.Controls.Add(this.labelDeviceSelect);
            this.groupBoxDevice.Controls.Add(this.comboBoxDeviceType);
            this.groupBoxDevice.Controls.Add(this.labelDeviceType);
            this.groupBoxDevice.Controls.Add(this.comboBoxDeviceRule);
            this.groupBoxDevice.Controls.Add(this.labelDeviceRule);
            this.groupBoxDevice.Location = new System.Drawing.Point(403, 25);
            this.groupBoxDevice.Name = "groupBoxDevice";
            this.groupBoxDevice.Size = new System.Drawing.Size(393, 219);
            this.groupBoxDevice.TabIndex = 3;
            this.groupBoxDevice.TabStop = false;
            this.groupBoxDevice.Text = "Archive Device";
            // 
            // cmdDeviceSelect
            // 
            this.cmdDeviceSelect.AutoEllipsis = true;
            this.cmdDeviceSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDeviceSelect.Location = new System.Drawing.Point(161, 123);
            this.cmdDeviceSelect.Name = "cmdDeviceSelect";
            this.cmdDeviceSelect.Size = new System.Drawing.Size(204, 20);
            this.cmdDeviceSelect.TabIndex = 3;
            this.cmdDeviceSelect.Text = "Upload Available Devices";
            this.cmdDeviceSelect.UseVisualStyleBackColor = true;
            this.cmdDeviceSelect.Click += new System.EventHandler(this.cmdDeviceSelect_Click);
            // 
            // textBoxNasDir
            // 
            this.textBoxNasDir.Location = new System.Drawing.Point(161, 187);
            this.textBoxNasDir.Name = "textBoxNasDir";
            this.textBoxNasDir.Size = new System.Drawing.Size(204, 20);
            this.textBoxNasDir.TabIndex = 5;
            // 
            // labelNasDir
            // 
            this.labelNasDir.AutoEllipsis = true;
            this.labelNasDir.Location = new System.Drawing.Point(6, 188);
            this.labelNasDir.Name = "labelNasDir";
            this.labelNasDir.Size = new System.Drawing.Size(149, 18);
            this.labelNasDir.TabIndex = 17;
            this.labelNasDir.Text = "Network Storage Directory:";
            // 
            // textBoxNasAddr
            // 
            this.textBoxNasAddr.Location = new System.Drawing.Point(161, 156);
            this.textBoxNasAddr.Name = "textBoxNasAddr";
            this.textBoxNasAddr.Size = new System.Drawing.Size(204, 20);
            this.textBoxNasAddr.TabIndex = 4;
            // 
            // labelNasAddr
            // 
            this.labelNasAddr.AutoEllipsis = true;
            this.labelNasAddr.Location = new System.Drawing.Point(6, 159);
            this.labelNasAddr.Name = "labelNasAddr";
            this.labelNasAddr.Size = new System.Drawing.Size(149, 18);
            this.labelNasAddr.TabIndex = 15;
            this.labelNasAddr.Text = "Network Storage Address:";
            // 
            // comboBoxDeviceSelect
            // 
            this.comboBoxDeviceSelect.FormattingEnabled = true;
            this.comboBoxDeviceSelect.Location = new System.Drawing.Point(161, 93);
            this.comboBoxDeviceSelect.Name = "comboBoxDeviceSelect";
            this.comboBoxDeviceSelect.Size = new System.Drawing.Size(204, 21);
            this.comboBoxDeviceSelect.TabIndex = 2;
            // 
            // labelDeviceSelect
            // 
            this.labelDeviceSelect.AutoEllipsis = true;
            this.labelDeviceSelect.Location = new System.Drawing.Point(6, 96);
            this.labelDeviceSelect.Name = "labelDeviceSelect";
            this.labelDeviceSelect.Size = new System.Drawing.Size(135, 18);
            this.labelDeviceSelect.TabIndex = 10;
            this.labelDeviceSelect.Text = "Device Select:";
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.FormattingEnabled = true;
            this.comboBoxDeviceType.Location = new System.Drawing.Point(159, 57);
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.Size = new System.Drawing.Size(206, 21);
            this.comboBoxDeviceType.TabIndex = 1;
            this.comboBoxDeviceType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDeviceType_SelectionChangeCommitted);
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.AutoEllipsis = true;
            this.labelDeviceType.Location = new System.Drawing.Point(6, 60);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(135, 18);
            this.labelDeviceType.TabIndex = 8;
            this.labelDeviceType.Text = "Device Type:";
            // 
            // comboBoxDeviceRule
            // 
            this.comboBoxDeviceRule.FormattingEnabled = true;
            this.comboBoxDeviceRule.Location = new System.Drawing.Point(159, 22);
            this.comboBoxDeviceRule.Name = "comboBoxDeviceRule";
            this.comboBoxDeviceRule.Size = new System.Drawing.Size(206, 21);
            this.comboBoxDeviceRule.TabIndex = 0;
            // 
            // labelDeviceRule
            // 
            this.labelDeviceRule.AutoEllipsis = true;
            this.labelDeviceRule.Location = new System.Drawing.Point(6, 25);
            this.labelDeviceRule.Name = "labelDeviceRule";
            this.labelDeviceRule.Size = new System.Drawing.Size(135, 18);
            this.labelDeviceRule.TabIndex = 6;
            this.labelDeviceRule.Text = "Device Full Rule:";
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.cmdGetStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxFreeSpace);
            this.groupBoxStatus.Controls.Add(this.labelFreeSpace);
            this.groupBoxStatus.Controls.Add(this.textBoxDeviceName);
            this.groupBoxStatus.Controls.Add(this.labelDeviceName);
            this.groupBoxStatus.Controls.Add(this.textBoxNextArchTime);
            this.groupBoxStatus.Controls.Add(this.labelNextArchTime);
            this.groupBoxStatus.Controls.Add(this.textBoxLastArchStatus);
            this.groupBoxStatus.Controls.Add(this.labelLastArchStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxLastArchTime);
            this.groupBoxStatus.Controls.Add(this.labelLastArchTime);
            this.groupBoxStatus.Controls.Add(this.textBoxCurStatus);
            this.groupBoxStatus.Controls.Add(this.labelCurStatus);
            this.groupBoxStatus.Location = new System.Drawing.Point(403, 250);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(393, 245);
            this.groupBoxStatus.TabIndex = 4;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Archive Status";
            // 
            // cmdGetStatus
            // 
            this.cmdGetStatus.AutoEllipsis = true;
            this.cmdGetStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGetStatus.Location = new System.Drawing.Point(149, 215);
            this.cmdGetStatus.Name = "cmdGetStatus";
            this.cmdGetStatus.Size = new System.Drawing.Size(132, 20);
            this.cmdGetStatus.TabIndex = 6;
            this.cmdGetStatus.Text = "Get Status";
            this.cmdGetStatus.UseVisualStyleBackColor = true;
            this.cmdGetStatus.Click += new System.EventHandler(this.cmdGetStatus_Click);
            // 
            // textBoxFreeSpace
            // 
            this.textBoxFreeSpace.Enabled = false;
            this.textBoxFreeSpace.Location = new System.Drawing.Point(149, 187);
            this.textBoxFreeSpace.Name = "textBoxFreeSpace";
            this.textBoxFreeSpace.ReadOnly = true;
            this.textBoxFreeSpace.Size = new System.Drawing.Size(216, 20);
            this.textBoxFreeSpace.TabIndex = 5;
            // 
            // labelFreeSpace
            // 
            this.labelFreeSpace.AutoEllipsis = true;
            this.labelFreeSpace.Location = new System.Drawing.Point(6, 187);
            this.labelFreeSpace.Name = "labelFreeSpace";
            this.labelFreeSpace.Size = new System.Drawing.Size(135, 18);
            this.labelFreeSpace.TabIndex = 21;
            this.labelFreeSpace.Text = "Free Space:";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Enabled = false;
            this.textBoxDeviceName.Location = new System.Drawing.Point(149, 155);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.ReadOnly = true;
            this.textBoxDeviceName.Size = new System.Drawing.Size(216, 20);
            this.textBoxDeviceName.TabIndex = 4;
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoEllipsis = true;
            this.labelDeviceName.Location = new System.Drawing.Point(6, 157);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(135, 18);
            this.labelDeviceName.TabIndex = 19;
            this.labelDeviceName.Text = "Archive Device Name:";
            // 
            // textBoxNextArchTime
            // 
            this.textBoxNextArchTime.Enabled = false;
            this.textBoxNextArchTime.Location = new System.Drawing.Point(149, 124);
            this.textBoxNextArchTime.Name = "textBoxNextArchTime";
            this.textBoxNextArchTime.ReadOnly = true;
            this.textBoxNextArchTime.Size = new System.Drawing.Size(216, 20);
            this.textBoxNextArchTime.TabIndex = 3;
            // 
            // labelNextArchTime
            // 
            this.labelNextArchTime.AutoEllipsis = true;
            this.labelNextArchTime.Location = new System.Drawing.Point(6, 126);
            this.labelNextArchTime.Name = "labelNextArchTime";
            this.labelNextArchTime.Size = new System.Drawing.Size(135, 18);
            this.labelNextArchTime.TabIndex = 17;
            this.labelNextArchTime.Text = "Next Archive Time:";
            // 
            // textBoxLastArchStatus
            // 
            this.textBoxLastArchStatus.Enabled = false;
            this.textBoxLastArchStatus.Location = new System.Drawing.Point(149, 93);
            this.textBoxLastArchStatus.Name = "textBoxLastArchStatus";
            this.textBoxLastArchStatus.ReadOnly = true;
            this.textBoxLastArchStatus.Size = new System.Drawing.Size(216, 20);
            this.textBoxLastArchStatus.TabIndex = 2;
            // 
            // labelLastArchStatus
            // 
            this.labelLastArchStatus.AutoEllipsis = true;
            this.labelLastArchStatus.Location = new System.Drawing.Point(6, 95);
            this.labelLastArchStatus.Name = "labelLastArchStatus";
            this.labelLastArchStatus.Size = new System.Drawing.Size(135, 18);
            this.labelLastArchStatus.TabIndex = 15;
            this.labelLastArchStatus.Text = "Last Archive Status:";
            // 
            // textBoxLastArchTime
            // 
            this.textBoxLastArchTime.Enabled = false;
            this.textBoxLastArchTime.Location = new System.Drawing.Point(149, 59);
            this.textBoxLastArchTime.Name = "textBoxLastArchTime";
            this.textBoxLastArchTime.ReadOnly = true;
            this.textBoxLastArchTime.Size = new System.Drawing.Size(216, 20);
            this.textBoxLastArchTime.TabIndex = 1;
            // 
            // labelLastArchTime
            // 
            this.labelLastArchTime.AutoEllipsis = true;
            this.labelLastArchTime.Location = new System.Drawing.Point(6, 61);
            this.labelLastArchTime.Name = "labelLastArchTime";
            this.labelLastArchTime.Size = new System.Drawing.Size(135, 18);
            this.labelLastArchTime.TabIndex = 13;
            this.labelLastArchTime.Text = "Last Archive Time:";
            // 
            // textBoxCurStatus
            // 
            this.textBoxCurStatus.Enabled = false;
            this.textBoxCurStatus.Location = new System.Drawing.Point(149, 24);
            this.textBoxCurStatus.Name = "textBoxCurStatus";
            this.textBoxCurStatus.ReadOnly = true;
            this.textBoxCurStatus.Size = new System.Drawing.Size(216, 20);
            this.textBoxCurStatus.TabIndex = 0;
            // 
            // labelCurStatus
            // 
            this.labelCurStatus.AutoEllipsis = true;
            this.labelCurStatus.Location = new System.Drawing.Point(6, 26);
            this.labelCurStatus.Name = "labelCurStatus";
            this.labelCurStatus.Size = new System.Drawing.Size(135, 18);
            this.labelCurStatus.TabIndex = 11;
            this.labelCurStatus.Text = "Current Status:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HikvisionNetraDeviceSystemAutoArchive
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(811, 536);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxDevice);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionNetraDeviceSystemAutoArchive";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Archive Configuration";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceSystemAutoArchive_Load);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxCamera.ResumeLayout(false);
            this.groupBoxCamera.PerformLayout();
            this.groupBoxSchedule.ResumeLayout(false);
            this.groupBoxDevice.ResumeLayout(false);
            this.groupBoxDevice.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
