/*
 * Presents a dialog for editing a device's disk storage settings in one of three modes: per-camera
 * quotas, which cameras record on a disk group, or dual stream capacity ratios. The constructor
 * that takes arguments receives the state object and the camera list. On Load the controls are
 * filled from them, the stored mode is selected and only the matching group box is enabled. Edits
 * flow from the controls back into _hDDState: quota values when the camera selection changes, Copy
 * is clicked or OK is clicked, and group or ratio values only when OK is clicked in that mode. The
 * caller reads the result through HDDState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Hikvision specific definition for the HDD management form.
    /// </summary>
    public class HikvisionDeviceHDDManagement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives the parameterless constructor a state object; the other constructor replaces it
        /// with the caller's state.
        /// </summary>
        protected HikvisionDeviceStateHDDManagement _hDDState = new HikvisionDeviceStateHDDManagement();
        /// <summary>
        /// Taken from the camera list at construction. A value of zero disables the form's editing
        /// on Load, and the value bounds every per-camera loop and checkbox Tag check.
        /// </summary>
        protected int _cameraCount;
        /// <summary>
        /// Position in _camerasList of the camera whose quota the numeric controls show. It indexes
        /// DiskQuotaPerCamera and must still name the shown camera when SaveStateDiskQuota runs, so
        /// it changes only after a successful save.
        /// </summary>
        protected int _currentChannel;
        protected List<HikvisionStateCamera> _camerasList;
        /// <summary>
        /// These values are the keys bound to comboBoxMode and read back into HDDStorageMode. So
        /// buttonOk_Click's literal cases 1 and 2 correspond to QUOTADISK and DUALSTREAMDISK, and
        /// any other value is handled as group mode.
        /// </summary>
        private const int GROUPDISK = 0; //dropdown index
        private const int QUOTADISK = 1; //dropdown index
        private const int DUALSTREAMDISK = 2; //dropdown index

        /// <summary>
        /// Without arguments the form is not localized and has no cameras, so Load disables the
        /// editing controls and OK.
        /// </summary>
        public HikvisionDeviceHDDManagement()
        {
            InitializeComponent();
        }

        public HikvisionDeviceHDDManagement(HikvisionDeviceStateHDDManagement stateHDD, List<HikvisionStateCamera> Cameras)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls it writes to; it
            // replaces the designer's default texts.
            LocalizeControls();
            _hDDState = stateHDD;
            _cameraCount = Cameras.Count;
            _camerasList = Cameras;
        }

        /// <summary>
        /// Returns a HDD data from the HDD manager form.
        /// </summary>
        public HikvisionDeviceStateHDDManagement HDDState
        {
            get { return _hDDState; }
        }

        #region Methods

        /// <summary>
        ///     Localize all controls.
        /// </summary>
        protected void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDManagement);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonCopy.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);
            groupStorageMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageMode);
            labelMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDLabelMode);
            groupQuotaMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeQuota);
            groupGroupMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeGroup);
            groupBoxDualStream.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeDualStream);
            labelCamera.Text = CoordinatorText.GetText(TextId.CommonLabelCamera);
            labelUsedRecordCapacity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDUsedRecCapacity);
            labelUsedPictureCapacity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDUsedPicCapacity);
            labelHDDCapacity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDCapacity);
            labelMaxRecordCapacity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDMaxRecCapacity);
            labelMaxPictureCapacity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDMaxPicCapacity);
            groupBoxCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyToCamera);
            checkBoxCopyAll.Text = checkBoxGroupAll.Text = CoordinatorText.GetText(TextId.CommonButtonSelectAll);
            labelRecordOnGroup.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDRecordOnGroup);
            labelCapacityRatio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDRecCapacityRatio);
            labelThinRecRatio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDThinCapacityRatio);
            labelPictureRatio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDPicCapacityRatio);
            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
        }

        /// <summary>
        /// Called from Load before the stored mode is selected, so every selector is filled when
        /// EnableStorageMode loads one mode's values.
        /// </summary>
        protected virtual void InitControls()
        {
            PopulateStorageMode();
            PopulateCameras();
            PopulateGroups();
            PopulateDualStream();
        }

        #endregion

        #region Event Handlers

        private void HikvisionDeviceHDDManagement_Load(object sender, EventArgs e)
        {
            // The wait cursor covers filling the controls and loading the active mode's values,
            // and is reset at the end.
            Cursor = Cursors.WaitCursor;

            InitControls();

            ConfigUtilities.SetValue(comboBoxMode, _hDDState.HDDStorageMode);

            // With no cameras there is no quota entry to show or index, so all editing areas and
            // OK are disabled, leaving only Cancel.
            if (_cameraCount == 0)
            {
                comboBoxMode.Enabled = false;
                groupQuotaMode.Enabled = false;
                groupGroupMode.Enabled = false;
                groupBoxDualStream.Enabled = false;
                buttonOk.Enabled = false;
            }
            else
            {
                EnableStorageMode();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        ///     populate the dropdown boxes with text and return values
        /// </summary>
        protected virtual void PopulateStorageMode()
        {
            // Keys are the mode constants, not positions, so the bound value stays correct
            // whatever order the items appear in.
            Dictionary<int, String> pairs = new Dictionary<int, String>();
            pairs.Add(QUOTADISK, CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeQuota));
            pairs.Add(GROUPDISK, CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeGroup));
            pairs.Add(DUALSTREAMDISK, CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeDualStream));

            ConfigUtilities.BindComboBoxWithValues(comboBoxMode, pairs);
        }

        /// <summary>
        ///     populate the camera dropdown box
        /// </summary>
        protected void PopulateCameras()
        {
            // Combo keys are list positions, not CameraIndex values, so the selected index doubles
            // as _currentChannel. A camera with CameraIndex below 32 is shown by its position,
            // e.g. the third entry as "3". From 32 up it is numbered from 32, e.g. CameraIndex 33
            // gives "IP Camera 2".
            if (_cameraCount == 0)
                return;
            Dictionary<int, string> pairs = new Dictionary<int, string>();
            string lbl = string.Empty;
            for (int i = 0; i < _cameraCount; i++)
            {
                int idx = _camerasList[i].CameraIndex;
                if (idx < 32)
                {
                    lbl = Convert.ToString(i + 1);
                }
                else
                {
                    lbl = string.Format("IP Camera {0}", idx - 32 + 1);
                }
                pairs.Add(i, lbl);
            }

            ConfigUtilities.BindComboBoxWithValues(comboBoxCamera, pairs);

            PopulateCopyCameras(flowLayoutPanelCopyCameras);
            PopulateCopyCameras(flowLayoutPanelGroupCameras);

            _currentChannel = 0;
        }

        /// <summary>
        ///     populate the "Copy to" panel
        /// </summary>
        protected virtual void PopulateCopyCameras(FlowLayoutPanel flowlayoutpanel)
        {
            // Clearing first keeps repeated calls from stacking checkboxes. Each box carries its
            // list position as a string Tag, which the select-all, copy and group code parse back.
            // Cameras at CameraIndex 32 and above get a D prefix, e.g. 34 gives "D3".
            flowlayoutpanel.Controls.Clear();
            for (int i = 0; i < _cameraCount; i++)
            {
                CheckBox ckb = new CheckBox();
                string lbl = string.Format("{0}", (i + 1));
                if (_camerasList[i].CameraIndex >= 32)
                {
                    lbl = string.Format("D{0}", _camerasList[i].CameraIndex - 32 + 1);
                }
                ckb.Text = lbl;
                ckb.Size = new Size(48, 17);
                ckb.Tag = Convert.ToString(i);
                flowlayoutpanel.Controls.Add(ckb);
            }
        }

        /// <summary>
        ///     create the group dropdown box data and select the first record
        /// </summary>
        protected void PopulateGroups()
        {
            Dictionary<int, String> pairs = new Dictionary<int, string>();
            // A null group count adds no items, and the Items check below then leaves nothing
            // selected.
            for (int i = 0; i < (_hDDState.NumberOfHddGroup ?? 0); i++)
            {
                // groups are recorded as 1-based
                pairs.Add(i + 1, string.Format("{0}", (i + 1)));
            }

            ConfigUtilities.BindComboBoxWithValues(comboBoxGroup, pairs);
            if (comboBoxGroup.Items.Count > 0)
            {
                comboBoxGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///     intialize the dual stream slider
        /// </summary>
        protected void PopulateDualStream()
        {
            // Lower and upper percentage bounds per slider region, e.g. region 1 between 20 and 50
            // and region 3 between 0 and 20.
            percentageSliderDualStream.MinPercentRegion1 = 20;
            percentageSliderDualStream.MinPercentRegion2 = 30;
            percentageSliderDualStream.MinPercentRegion3 = 0;
            percentageSliderDualStream.MaxPercentRegion1 = 50;
            percentageSliderDualStream.MaxPercentRegion2 = 80;
            percentageSliderDualStream.MaxPercentRegion3 = 20;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Only the mode chosen at OK time is written back from its controls; stored data for
            // the other modes stays as it is in _hDDState.
            _hDDState.HDDStorageMode = ConfigUtilities.GetValue(comboBoxMode);
            switch (_hDDState.HDDStorageMode)
            {
                case 1:
                    if (!SaveStateDiskQuota(false))
                    {
                        // buttonOk has DialogResult OK, so the form would close. Setting None
                        // keeps it open after a quota error so the values can be corrected.
                        DialogResult = DialogResult.None;
                    }
                    break;
                case 2:
                    SaveStateDualStream();
                    break;
                default:
                    SaveStateDiskGroupCapacity();
                    break;
            }
        }

        private void comboBoxMode_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            EnableStorageMode();
        }

        private void comboBoxGroup_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            LoadGroupDiskControls();
        }

        private void comboBoxCamera_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The shown values still belong to the previous camera, so they are saved under the
            // old _currentChannel before it moves. If the total exceeds the disk, the combo is put
            // back on the old camera.
            if (SaveStateDiskQuota(false))
            {
                _currentChannel = comboBoxCamera.SelectedIndex;
                CameraDiskQuotaSelect();
            }
            else
            {
                comboBoxCamera.SelectedIndex = _currentChannel;
            }
        }

        protected void LoadQuotaDiskControls()
        {
            // Entering quota mode always starts at the first camera. This needs at least one
            // camera, which holds because Load calls EnableStorageMode only when cameras exist and
            // otherwise disables comboBoxMode.
            comboBoxCamera.SelectedIndex = 0;
            _currentChannel = 0;
            labelHDDCapacityValue.Text = string.Format("{0} GB", _hDDState.HDDCapacityGB);
            CameraDiskQuotaSelect();
        }

        protected void LoadGroupDiskControls()
        {
            // No group is selected, for instance when the device reports no groups, so there is
            // nothing to show.
            if (comboBoxGroup.SelectedValue == null)
            {
                return;
            }
            int grpnum = (int)comboBoxGroup.SelectedValue;
            // Looks up the group record by its 1-based group number, which is the value bound in
            // PopulateGroups.
            NET_DVR_SINGLE_HDGROUP grp = _hDDState.GrpCameras.Find(
                delegate(NET_DVR_SINGLE_HDGROUP fgrp)
                {
                    return fgrp.HDGroupNo == grpnum;
                });

            if (grp.HDGroupChans != null)
            {
                foreach (Control c in flowLayoutPanelGroupCameras.Controls)
                {
                    CheckBox ckb = c as CheckBox;
                    int idx = Convert.ToInt32(c.Tag);

                    if (idx < _cameraCount)
                    {
                        // A nonzero channel byte ticks the box and zero clears it. The Tag gives
                        // the byte's position in HDGroupChans.
                        ckb.Checked = Convert.ToBoolean(grp.HDGroupChans[idx]);
                    }
                }
            }
        }

        /// <summary>
        /// Region 1 takes the normal record ratio, region 2 the thin record ratio and region 3 the
        /// picture ratio; SaveStateDualStream writes them back in the same order.
        /// </summary>
        protected void LoadDualStreamControls()
        {
            percentageSliderDualStream.PercentRegion1 = (int)_hDDState.DualStreamNormRecRatio;
            percentageSliderDualStream.PercentRegion2 = (int)_hDDState.DualStreamThinRecRatio;
            percentageSliderDualStream.PercentRegion3 = (int)_hDDState.DualStreamPictureRatio;
        }

        /// <summary>
        /// Enables only the selected mode's group box and reloads its controls from _hDDState.
        /// Values typed into that mode's controls but not yet saved are replaced by the stored
        /// ones.
        /// </summary>
        protected virtual void EnableStorageMode()
        {
            switch ((int)comboBoxMode.SelectedValue)
            {
                case QUOTADISK:
                    groupQuotaMode.Enabled = true;
                    groupGroupMode.Enabled = false;
                    groupBoxDualStream.Enabled = false;
                    LoadQuotaDiskControls();
                    break;
                case DUALSTREAMDISK:
                    groupQuotaMode.Enabled = false;
                    groupGroupMode.Enabled = false;
                    groupBoxDualStream.Enabled = true;
                    LoadDualStreamControls();
                    break;
                default:
                    groupGroupMode.Enabled = true;
                    groupQuotaMode.Enabled = false;
                    groupBoxDualStream.Enabled = false;
                    LoadGroupDiskControls();
                    break;
            }
        }

        /// <summary>
        /// Reads the entry at _currentChannel, so that index must lie within DiskQuotaPerCamera.
        /// Used capacities are shown as stored text, and the limits go into the editable numeric
        /// controls.
        /// </summary>
        protected virtual void CameraDiskQuotaSelect()
        {
            //show disk quota
            labelUsedPictureCapacityValue.Text = _hDDState.DiskQuotaPerCamera[_currentChannel].HDDUsedPicCapacity;
            labelUsedRecordCapacityValue.Text = _hDDState.DiskQuotaPerCamera[_currentChannel].HDDUsedRecCapacity;
            ConfigUtilities.SetValue(numericUpDownMaxPicCapacity, _hDDState.DiskQuotaPerCamera[_currentChannel].MaxPictureCapacity);
            ConfigUtilities.SetValue(numericUpDownMaxRecCapacity, _hDDState.DiskQuotaPerCamera[_currentChannel].MaxRecordCapacity);

        }

        #region Event handler for checkbox click
        private void checkBoxCopyAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the per-camera boxes in the panel change; the select-all box sits beside the
            // panel, not in it.
            foreach (Control c in flowLayoutPanelCopyCameras.Controls)
            {
                CheckBox ckb = c as CheckBox;
                if (Convert.ToInt32(c.Tag) < _cameraCount)
                {
                    ckb.Checked = checkBoxCopyAll.Checked;
                }
            }
        }

        private void checkBoxGroupAll_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (Control c in flowLayoutPanelGroupCameras.Controls)
            {
                CheckBox ckb = c as CheckBox;
                if (Convert.ToInt32(c.Tag) < _cameraCount)
                {
                    ckb.Checked = checkBoxGroupAll.Checked;
                }
            }
        }
        #endregion

        /// <summary>
        /// Validates and then writes both shown limits into the current camera's entry, returning
        /// true. On failure the exceeded-capacity message is shown and the controls are reset from
        /// the stored values, so a rejected edit does not stay on screen. allflg is passed through
        /// to choose how the total is computed.
        /// </summary>
        protected virtual bool SaveStateDiskQuota(bool allflg)
        {
            try
            {
                EvaluateStorageMaxCapacity(allflg);
                _hDDState.DiskQuotaPerCamera[_currentChannel].MaxRecordCapacity = ConfigUtilities.GetValue(numericUpDownMaxRecCapacity);
                _hDDState.DiskQuotaPerCamera[_currentChannel].MaxPictureCapacity = ConfigUtilities.GetValue(numericUpDownMaxPicCapacity);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CoordinatorText.GetText(TextId.HikvisionDeviceHDDManagement));
            }

            //restore back the values
            ConfigUtilities.SetValue(numericUpDownMaxRecCapacity, _hDDState.DiskQuotaPerCamera[_currentChannel].MaxRecordCapacity);
            ConfigUtilities.SetValue(numericUpDownMaxPicCapacity, _hDDState.DiskQuotaPerCamera[_currentChannel].MaxPictureCapacity);

            return false;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // allflg set makes the check treat the shown limits as given to every camera, since
            // the copy may reach all of them.
            if (SaveStateDiskQuota(true))
            {
                foreach (Control c in flowLayoutPanelCopyCameras.Controls)
                {
                    CheckBox ckb = c as CheckBox;
                    if (ckb != null)
                    {
                        if (ckb.Checked)
                        {
                            int idx = Convert.ToInt32(c.Tag);
                            // The current camera already holds these values; idx below 64 limits
                            // which DiskQuotaPerCamera entries may be written.
                            if (idx != _currentChannel && idx < 64)
                            {
                                _hDDState.DiskQuotaPerCamera[idx].MaxPictureCapacity = _hDDState.DiskQuotaPerCamera[_currentChannel].MaxPictureCapacity;
                                _hDDState.DiskQuotaPerCamera[idx].MaxRecordCapacity = _hDDState.DiskQuotaPerCamera[_currentChannel].MaxRecordCapacity;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Evaluations for saving data

        /// <summary>
        /// Throws with a localized message when the planned limits exceed HDDCapacityGB, and
        /// callers turn the exception into a message box. For example, with 100 GB record and 20 GB
        /// picture shown, allflg and 4 cameras give 120 × 4 = 480. Without allflg the total is 120
        /// plus the stored limits of the other cameras. Against a 450 GB disk the first case
        /// throws.
        /// </summary>
        protected void EvaluateStorageMaxCapacity(bool allflg)
        {
            uint maxCumulative = 0;
            int currentRecord = (int)numericUpDownMaxRecCapacity.Value;
            int currentPictCapacity = (int)numericUpDownMaxPicCapacity.Value;

            maxCumulative = Convert.ToUInt32(currentRecord + currentPictCapacity);
            if (allflg)
            {
                maxCumulative = maxCumulative * Convert.ToUInt32(_cameraCount);
            }
            else
            {
                for (int i = 0; i < _cameraCount; i++)
                {
                    if (i != _currentChannel)
                    {
                        // The current camera is skipped because its shown values, already counted
                        // above, replace its stored ones.
                        maxCumulative += Convert.ToUInt32(_hDDState.DiskQuotaPerCamera[i].MaxRecordCapacity + _hDDState.DiskQuotaPerCamera[i].MaxPictureCapacity);
                    }
                }
            }

            if (maxCumulative > _hDDState.HDDCapacityGB)
            {
                throw new Exception(CoordinatorText.GetText(TextId.HikvisionDeviceHDDWarningOverHDDCapacity));
            }

        }
        /// <summary>
        /// Called only from OK in dual stream mode; the three slider regions are stored as they
        /// are.
        /// </summary>
        protected void SaveStateDualStream()
        {
            _hDDState.DualStreamNormRecRatio = percentageSliderDualStream.PercentRegion1;
            _hDDState.DualStreamThinRecRatio = percentageSliderDualStream.PercentRegion2;
            _hDDState.DualStreamPictureRatio = percentageSliderDualStream.PercentRegion3;
        }

        /// <summary>
        /// Writes membership for the selected group only, with Convert.ToByte giving 1 for a ticked
        /// box and 0 otherwise, at the position taken from each checkbox's Tag. Membership in other
        /// groups is not touched.
        /// </summary>
        protected void SaveStateDiskGroupCapacity()
        {
            if (comboBoxGroup.SelectedValue == null)
            {
                return;
            }
            int grpnum = (int)comboBoxGroup.SelectedValue;
            NET_DVR_SINGLE_HDGROUP grp = _hDDState.GrpCameras.Find(
                delegate(NET_DVR_SINGLE_HDGROUP fgrp)
                {
                    return fgrp.HDGroupNo == grpnum;
                });
            if (grp.HDGroupChans != null)
            {
                foreach (Control c in flowLayoutPanelGroupCameras.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox ckb = c as CheckBox;
                        int idx = Convert.ToInt32(c.Tag);
                        if (idx < _cameraCount)
                        {
                            grp.HDGroupChans[idx] = Convert.ToByte(ckb.Checked);
                        }
                    }
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Releases the designer's component container before the base form disposes its controls.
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
        /// Builds the layout. Texts set here are defaults that LocalizeControls overwrites.
        /// buttonOk carries DialogResult OK and is the accept button, buttonCancel is the cancel
        /// button, and the event handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupStorageMode = new GroupBox();
            this.labelRebootWarning = new Label();
            this.labelAsteric1 = new Label();
            this.labelAsteric = new Label();
            this.groupBoxDualStream = new GroupBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.labelPictureRatio = new Label();
            this.labelThinRecRatio = new Label();
            this.labelCapacityRatio = new Label();
            this.groupGroupMode = new GroupBox();
            this.comboBoxGroup = new ComboBox();
            this.labelRecordOnGroup = new Label();
            this.groupBoxChannel = new GroupBox();
            this.checkBoxGroupAll = new CheckBox();
            this.groupQuotaMode = new GroupBox();
            this.buttonCopy = new Button();
            this.numericUpDownMaxPicCapacity = new NumericUpDown();
            this.numericUpDownMaxRecCapacity = new NumericUpDown();
            this.groupBoxCopyTo = new GroupBox();
            this.checkBoxCopyAll = new CheckBox();
            this.labelMaxPictureCapacity = new Label();
            this.labelMaxRecordCapacity = new Label();
            this.labelHDDCapacityValue = new Label();
            this.labelHDDCapacity = new Label();
            this.labelUsedPictureCapacityValue = new Label();
            this.labelUsedPictureCapacity = new Label();
            this.labelUsedRecordCapacityValue = new Label();
            this.labelUsedRecordCapacity = new Label();
            this.comboBoxCamera = new ComboBox();
            this.labelCamera = new Label();
            this.comboBoxMode = new ComboBox();
            this.labelMode = new Label();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.flowLayoutPanelCopyCameras = new FlowLayoutPanel();
            this.flowLayoutPanelGroupCameras = new FlowLayoutPanel();
            this.percentageSliderDualStream = new PercentageSlider();
            this.groupStorageMode.SuspendLayout();
            this.groupBoxDualStream.SuspendLayout();
            this.groupGroupMode.SuspendLayout();
            this.groupBoxChannel.SuspendLayout();
            this.groupQuotaMode.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownMaxPicCapacity)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownMaxRecCapacity)).BeginInit();
            this.groupBoxCopyTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupStorageMode
            // 
            this.groupStorageMode.Controls.Add(this.labelRebootWarning);
            this.groupStorageMode.Controls.Add(this.labelAsteric1);
            this.groupStorageMode.Controls.Add(this.labelAsteric);
            this.groupStorageMode.Controls.Add(this.groupBoxDualStream);
            this.groupStorageMode.Controls.Add(this.groupGroupMode);
            this.groupStorageMode.Controls.Add(this.groupQuotaMode);
            this.groupStorageMode.Controls.Add(this.comboBoxMode);
            this.groupStorageMode.Controls.Add(this.labelMode);
            this.groupStorageMode.Location = new Point(12, 12);
            this.groupStorageMode.Name = "groupStorageMode";
            this.groupStorageMode.Size = new Size(530, 607);
            this.groupStorageMode.TabIndex = 0;
            this.groupStorageMode.TabStop = false;
            this.groupStorageMode.Text = "Storage Mode";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = Color.Teal;
            this.labelRebootWarning.Location = new Point(15, 583);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new Size(460, 19);
            this.labelRebootWarning.TabIndex = 7;
            this.labelRebootWarning.Text = "Reboot required";
            // 
            // labelAsteric1
            // 
            this.labelAsteric1.AutoSize = true;
            this.labelAsteric1.ForeColor = Color.Teal;
            this.labelAsteric1.Location = new Point(6, 581);
            this.labelAsteric1.Name = "labelAsteric1";
            this.labelAsteric1.Size = new Size(11, 13);
            this.labelAsteric1.TabIndex = 6;
            this.labelAsteric1.Text = "*";
            // 
            // labelAsteric
            // 
            this.labelAsteric.AutoSize = true;
            this.labelAsteric.ForeColor = Color.Teal;
            this.labelAsteric.Location = new Point(80, 20);
            this.labelAsteric.Name = "labelAsteric";
            this.labelAsteric.Size = new Size(11, 13);
            this.labelAsteric.TabIndex = 5;
            this.labelAsteric.Text = "*";
            // 
            // groupBoxDualStream
            // 
            this.groupBoxDualStream.Controls.Add(this.label3);
            this.groupBoxDualStream.Controls.Add(this.label2);
            this.groupBoxDualStream.Controls.Add(this.label1);
            this.groupBoxDualStream.Controls.Add(this.percentageSliderDualStream);
            this.groupBoxDualStream.Controls.Add(this.labelPictureRatio);
            this.groupBoxDualStream.Controls.Add(this.labelThinRecRatio);
            this.groupBoxDualStream.Controls.Add(this.labelCapacityRatio);
            this.groupBoxDualStream.Location = new Point(6, 433);
            this.groupBoxDualStream.Name = "groupBoxDualStream";
            this.groupBoxDualStream.Size = new Size(513, 138);
            this.groupBoxDualStream.TabIndex = 4;
            this.groupBoxDualStream.TabStop = false;
            this.groupBoxDualStream.Text = "Dual Stream";
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(128, 128, 255);
            this.label3.Location = new Point(13, 116);
            this.label3.Name = "label3";
            this.label3.Size = new Size(10, 10);
            this.label3.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.BackColor = Color.Cyan;
            this.label2.Location = new Point(13, 96);
            this.label2.Name = "label2";
            this.label2.Size = new Size(10, 10);
            this.label2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Green;
            this.label1.Location = new Point(13, 76);
            this.label1.Name = "label1";
            this.label1.Size = new Size(10, 10);
            this.label1.TabIndex = 9;
            // 
            // labelPictureRatio
            // 
            this.labelPictureRatio.AutoEllipsis = true;
            this.labelPictureRatio.Location = new Point(29, 116);
            this.labelPictureRatio.Name = "labelPictureRatio";
            this.labelPictureRatio.Size = new Size(214, 20);
            this.labelPictureRatio.TabIndex = 7;
            this.labelPictureRatio.Text = "Picture Ratio(%):";
            // 
            // labelThinRecRatio
            // 
            this.labelThinRecRatio.AutoEllipsis = true;
            this.labelThinRecRatio.Location = new Point(29, 96);
            this.labelThinRecRatio.Name = "labelThinRecRatio";
            this.labelThinRecRatio.Size = new Size(214, 20);
            this.labelThinRecRatio.TabIndex = 6;
            this.labelThinRecRatio.Text = "Thin Record Ratio(%):";
            // 
            // labelCapacityRatio
            // 
            this.labelCapacityRatio.AutoEllipsis = true;
            this.labelCapacityRatio.Location = new Point(29, 76);
            this.labelCapacityRatio.Name = "labelCapacityRatio";
            this.labelCapacityRatio.Size = new Size(214, 20);
            this.labelCapacityRatio.TabIndex = 5;
            this.labelCapacityRatio.Text = "Normal Record Ratio";
            // 
            // groupGroupMode
            // 
            this.groupGroupMode.Controls.Add(this.comboBoxGroup);
            this.groupGroupMode.Controls.Add(this.labelRecordOnGroup);
            this.groupGroupMode.Controls.Add(this.groupBoxChannel);
            this.groupGroupMode.Location = new Point(6, 307);
            this.groupGroupMode.Name = "groupGroupMode";
            this.groupGroupMode.Size = new Size(513, 120);
            this.groupGroupMode.TabIndex = 3;
            this.groupGroupMode.TabStop = false;
            this.groupGroupMode.Text = "Group";
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Location = new Point(242, 15);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new Size(121, 21);
            this.comboBoxGroup.TabIndex = 89;
            this.comboBoxGroup.SelectionChangeCommitted += new EventHandler(this.comboBoxGroup_SelectionChangeCommitted);
            // 
            // labelRecordOnGroup
            // 
            this.labelRecordOnGroup.AutoEllipsis = true;
            this.labelRecordOnGroup.Location = new Point(13, 18);
            this.labelRecordOnGroup.Name = "labelRecordOnGroup";
            this.labelRecordOnGroup.Size = new Size(214, 23);
            this.labelRecordOnGroup.TabIndex = 4;
            this.labelRecordOnGroup.Text = "Record on HDD Group:";
            // 
            // groupBoxChannel
            // 
            this.groupBoxChannel.Controls.Add(this.flowLayoutPanelGroupCameras);
            this.groupBoxChannel.Controls.Add(this.checkBoxGroupAll);
            this.groupBoxChannel.Location = new Point(16, 44);
            this.groupBoxChannel.Name = "groupBoxChannel";
            this.groupBoxChannel.Size = new Size(434, 69);
            this.groupBoxChannel.TabIndex = 88;
            this.groupBoxChannel.TabStop = false;
            // 
            // checkBoxGroupAll
            // 
            this.checkBoxGroupAll.AutoSize = true;
            this.checkBoxGroupAll.Location = new Point(6, 19);
            this.checkBoxGroupAll.Name = "checkBoxGroupAll";
            this.checkBoxGroupAll.Size = new Size(70, 17);
            this.checkBoxGroupAll.TabIndex = 16;
            this.checkBoxGroupAll.Tag = "16";
            this.checkBoxGroupAll.Text = "Select All";
            this.checkBoxGroupAll.UseVisualStyleBackColor = true;
            this.checkBoxGroupAll.CheckedChanged += new EventHandler(this.checkBoxGroupAll_CheckedChanged);
            // 
            // groupQuotaMode
            // 
            this.groupQuotaMode.Controls.Add(this.buttonCopy);
            this.groupQuotaMode.Controls.Add(this.numericUpDownMaxPicCapacity);
            this.groupQuotaMode.Controls.Add(this.numericUpDownMaxRecCapacity);
            this.groupQuotaMode.Controls.Add(this.groupBoxCopyTo);
            this.groupQuotaMode.Controls.Add(this.labelMaxPictureCapacity);
            this.groupQuotaMode.Controls.Add(this.labelMaxRecordCapacity);
            this.groupQuotaMode.Controls.Add(this.labelHDDCapacityValue);
            this.groupQuotaMode.Controls.Add(this.labelHDDCapacity);
            this.groupQuotaMode.Controls.Add(this.labelUsedPictureCapacityValue);
            this.groupQuotaMode.Controls.Add(this.labelUsedPictureCapacity);
            this.groupQuotaMode.Controls.Add(this.labelUsedRecordCapacityValue);
            this.groupQuotaMode.Controls.Add(this.labelUsedRecordCapacity);
            this.groupQuotaMode.Controls.Add(this.comboBoxCamera);
            this.groupQuotaMode.Controls.Add(this.labelCamera);
            this.groupQuotaMode.Location = new Point(6, 46);
            this.groupQuotaMode.Name = "groupQuotaMode";
            this.groupQuotaMode.Size = new Size(513, 255);
            this.groupQuotaMode.TabIndex = 2;
            this.groupQuotaMode.TabStop = false;
            this.groupQuotaMode.Text = "Quota";
            // 
            // buttonCopy
            // 
            this.buttonCopy.AutoEllipsis = true;
            this.buttonCopy.Location = new Point(456, 196);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new Size(48, 23);
            this.buttonCopy.TabIndex = 17;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
            // 
            // numericUpDownMaxPicCapacity
            // 
            this.numericUpDownMaxPicCapacity.Location = new Point(245, 149);
            this.numericUpDownMaxPicCapacity.Maximum = new decimal(10000);
            this.numericUpDownMaxPicCapacity.Name = "numericUpDownMaxPicCapacity";
            this.numericUpDownMaxPicCapacity.Size = new Size(120, 20);
            this.numericUpDownMaxPicCapacity.TabIndex = 89;
            // 
            // numericUpDownMaxRecCapacity
            // 
            this.numericUpDownMaxRecCapacity.Location = new Point(245, 123);
            this.numericUpDownMaxRecCapacity.Maximum = new decimal(10000);
            this.numericUpDownMaxRecCapacity.Name = "numericUpDownMaxRecCapacity";
            this.numericUpDownMaxRecCapacity.Size = new Size(120, 20);
            this.numericUpDownMaxRecCapacity.TabIndex = 88;
            // 
            // groupBoxCopyTo
            // 
            this.groupBoxCopyTo.Controls.Add(this.flowLayoutPanelCopyCameras);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxCopyAll);
            this.groupBoxCopyTo.Location = new Point(16, 177);
            this.groupBoxCopyTo.Name = "groupBoxCopyTo";
            this.groupBoxCopyTo.Size = new Size(434, 70);
            this.groupBoxCopyTo.TabIndex = 87;
            this.groupBoxCopyTo.TabStop = false;
            this.groupBoxCopyTo.Text = "Copy To Camera";
            // 
            // checkBoxCopyAll
            // 
            this.checkBoxCopyAll.AutoSize = true;
            this.checkBoxCopyAll.Location = new Point(6, 19);
            this.checkBoxCopyAll.Name = "checkBoxCopyAll";
            this.checkBoxCopyAll.Size = new Size(70, 17);
            this.checkBoxCopyAll.TabIndex = 16;
            this.checkBoxCopyAll.Tag = "16";
            this.checkBoxCopyAll.Text = "Select All";
            this.checkBoxCopyAll.UseVisualStyleBackColor = true;
            this.checkBoxCopyAll.CheckedChanged += new EventHandler(this.checkBoxCopyAll_CheckedChanged);
            // 
            // labelMaxPictureCapacity
            // 
            this.labelMaxPictureCapacity.AutoEllipsis = true;
            this.labelMaxPictureCapacity.Location = new Point(13, 150);
            this.labelMaxPictureCapacity.Name = "labelMaxPictureCapacity";
            this.labelMaxPictureCapacity.Size = new Size(214, 20);
            this.labelMaxPictureCapacity.TabIndex = 9;
            this.labelMaxPictureCapacity.Text = "Max Picture Capacity (GB):";
            // 
            // labelMaxRecordCapacity
            // 
            this.labelMaxRecordCapacity.AutoEllipsis = true;
            this.labelMaxRecordCapacity.Location = new Point(13, 125);
            this.labelMaxRecordCapacity.Name = "labelMaxRecordCapacity";
            this.labelMaxRecordCapacity.Size = new Size(214, 20);
            this.labelMaxRecordCapacity.TabIndex = 8;
            this.labelMaxRecordCapacity.Text = "Max Record Capacity (GB):";
            // 
            // labelHDDCapacityValue
            // 
            this.labelHDDCapacityValue.AutoEllipsis = true;
            this.labelHDDCapacityValue.Enabled = false;
            this.labelHDDCapacityValue.Location = new Point(242, 100);
            this.labelHDDCapacityValue.Name = "labelHDDCapacityValue";
            this.labelHDDCapacityValue.Size = new Size(114, 20);
            this.labelHDDCapacityValue.TabIndex = 7;
            this.labelHDDCapacityValue.Text = "0";
            // 
            // labelHDDCapacity
            // 
            this.labelHDDCapacity.AutoEllipsis = true;
            this.labelHDDCapacity.Location = new Point(13, 100);
            this.labelHDDCapacity.Name = "labelHDDCapacity";
            this.labelHDDCapacity.Size = new Size(214, 20);
            this.labelHDDCapacity.TabIndex = 6;
            this.labelHDDCapacity.Text = "HDD Capacity (GB):";
            // 
            // labelUsedPictureCapacityValue
            // 
            this.labelUsedPictureCapacityValue.AutoEllipsis = true;
            this.labelUsedPictureCapacityValue.Enabled = false;
            this.labelUsedPictureCapacityValue.Location = new Point(242, 75);
            this.labelUsedPictureCapacityValue.Name = "labelUsedPictureCapacityValue";
            this.labelUsedPictureCapacityValue.Size = new Size(114, 20);
            this.labelUsedPictureCapacityValue.TabIndex = 5;
            this.labelUsedPictureCapacityValue.Text = "0";
            // 
            // labelUsedPictureCapacity
            // 
            this.labelUsedPictureCapacity.AutoEllipsis = true;
            this.labelUsedPictureCapacity.Location = new Point(13, 75);
            this.labelUsedPictureCapacity.Name = "labelUsedPictureCapacity";
            this.labelUsedPictureCapacity.Size = new Size(214, 20);
            this.labelUsedPictureCapacity.TabIndex = 4;
            this.labelUsedPictureCapacity.Text = "Used Picture Capacity:";
            // 
            // labelUsedRecordCapacityValue
            // 
            this.labelUsedRecordCapacityValue.AutoEllipsis = true;
            this.labelUsedRecordCapacityValue.Enabled = false;
            this.labelUsedRecordCapacityValue.Location = new Point(242, 50);
            this.labelUsedRecordCapacityValue.Name = "labelUsedRecordCapacityValue";
            this.labelUsedRecordCapacityValue.Size = new Size(114, 20);
            this.labelUsedRecordCapacityValue.TabIndex = 3;
            this.labelUsedRecordCapacityValue.Text = "0";
            // 
            // labelUsedRecordCapacity
            // 
            this.labelUsedRecordCapacity.AutoEllipsis = true;
            this.labelUsedRecordCapacity.Location = new Point(13, 50);
            this.labelUsedRecordCapacity.Name = "labelUsedRecordCapacity";
            this.labelUsedRecordCapacity.Size = new Size(214, 20);
            this.labelUsedRecordCapacity.TabIndex = 2;
            this.labelUsedRecordCapacity.Text = "Used Record Capacity:";
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCamera.FormattingEnabled = true;
            this.comboBoxCamera.Location = new Point(242, 22);
            this.comboBoxCamera.Name = "comboBoxCamera";
            this.comboBoxCamera.Size = new Size(121, 21);
            this.comboBoxCamera.TabIndex = 1;
            this.comboBoxCamera.SelectionChangeCommitted += new EventHandler(this.comboBoxCamera_SelectionChangeCommitted);
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.Location = new Point(13, 25);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new Size(172, 20);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "Camera:";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new Point(197, 19);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new Size(172, 21);
            this.comboBoxMode.TabIndex = 1;
            this.comboBoxMode.SelectionChangeCommitted += new EventHandler(this.comboBoxMode_SelectionChangeCommitted);
            // 
            // labelMode
            // 
            this.labelMode.AutoEllipsis = true;
            this.labelMode.Location = new Point(89, 21);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new Size(102, 19);
            this.labelMode.TabIndex = 0;
            this.labelMode.Text = "Mode";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(432, 627);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(70, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(336, 627);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(70, 23);
            this.buttonOk.TabIndex = 11;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // flowLayoutPanelCopyCameras
            // 
            this.flowLayoutPanelCopyCameras.AutoScroll = true;
            this.flowLayoutPanelCopyCameras.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanelCopyCameras.Location = new Point(82, 14);
            this.flowLayoutPanelCopyCameras.Name = "flowLayoutPanelCopyCameras";
            this.flowLayoutPanelCopyCameras.Size = new Size(346, 50);
            this.flowLayoutPanelCopyCameras.TabIndex = 96;
            // 
            // flowLayoutPanelGroupCameras
            // 
            this.flowLayoutPanelGroupCameras.AutoScroll = true;
            this.flowLayoutPanelGroupCameras.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanelGroupCameras.Location = new Point(82, 13);
            this.flowLayoutPanelGroupCameras.Name = "flowLayoutPanelGroupCameras";
            this.flowLayoutPanelGroupCameras.Size = new Size(346, 50);
            this.flowLayoutPanelGroupCameras.TabIndex = 97;
            // 
            // percentageSliderDualStream
            // 
            this.percentageSliderDualStream.Location = new Point(12, 19);
            this.percentageSliderDualStream.Name = "percentageSliderDualStream";
            this.percentageSliderDualStream.PercentRegion1 = 50;
            this.percentageSliderDualStream.PercentRegion2 = 40;
            this.percentageSliderDualStream.PercentRegion3 = 10;
            this.percentageSliderDualStream.Size = new Size(410, 45);
            this.percentageSliderDualStream.TabIndex = 8;
            // 
            // HikvisionDeviceHDDManagement
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(551, 662);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupStorageMode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceHDDManagement";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "HDD Management";
            this.Load += new EventHandler(this.HikvisionDeviceHDDManagement_Load);
            this.groupStorageMode.ResumeLayout(false);
            this.groupStorageMode.PerformLayout();
            this.groupBoxDualStream.ResumeLayout(false);
            this.groupGroupMode.ResumeLayout(false);
            this.groupBoxChannel.ResumeLayout(false);
            this.groupBoxChannel.PerformLayout();
            this.groupQuotaMode.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownMaxPicCapacity)).EndInit();
            ((ISupportInitialize)(this.numericUpDownMaxRecCapacity)).EndInit();
            this.groupBoxCopyTo.ResumeLayout(false);
            this.groupBoxCopyTo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Label labelMaxPictureCapacity;
        private Label labelMaxRecordCapacity;
        private Label labelHDDCapacityValue;
        private Label labelHDDCapacity;
        private Label labelUsedPictureCapacityValue;
        private Label labelUsedPictureCapacity;
        private Label labelUsedRecordCapacityValue;
        private Label labelUsedRecordCapacity;
        private ComboBox comboBoxCamera;
        private Label labelCamera;
        private Label labelRecordOnGroup;
        protected GroupBox groupBoxChannel;
        private CheckBox checkBoxGroupAll;
        protected GroupBox groupBoxCopyTo;
        private CheckBox checkBoxCopyAll;
        private Label labelPictureRatio;
        private Label labelThinRecRatio;
        private Label labelCapacityRatio;
        private ComboBox comboBoxGroup;
        private NumericUpDown numericUpDownMaxPicCapacity;
        private NumericUpDown numericUpDownMaxRecCapacity;
        protected Button buttonCancel;
        protected Button buttonOk;
        private Button buttonCopy;
        private Label labelAsteric1;
        private Label labelAsteric;
        private PercentageSlider percentageSliderDualStream;
        private Label label3;
        private Label label2;
        private Label label1;
        protected GroupBox groupStorageMode;
        protected ComboBox comboBoxMode;
        protected Label labelMode;
        protected GroupBox groupQuotaMode;
        protected GroupBox groupGroupMode;
        protected GroupBox groupBoxDualStream;
        protected Label labelRebootWarning;
        /// <summary>
        /// These panels hold the generated per-camera checkboxes; each checkbox's Tag is that
        /// camera's list position as a string.
        /// </summary>
        protected FlowLayoutPanel flowLayoutPanelCopyCameras;
        protected FlowLayoutPanel flowLayoutPanelGroupCameras;
    }
}
