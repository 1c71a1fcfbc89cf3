/*
 * Settings panel for one camera of a device. It extends the shared base camera panel with a video
 * input mode, an on-screen time format, a display mode and a "display week" option. The
 * constructor lays out the controls, locks a few base controls and binds fixed code-to-text lists
 * to the new combo boxes. LoadState and SaveState add these extra fields to the base round trip
 * between the current camera state and the controls. The brightness, contrast, saturation and hue
 * boxes are editable only while the input mode code is 255, which is tracked in _currentInputMode.
 * The PTZ protocol list is cached in a static dictionary that every instance of the panel shares.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenvoBex.Hal;

#endregion Using Directives

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Derives from the base camera panel. Its protected controls and virtual Init, Populate and
    /// Enable methods let a further subclass change the extra controls without repeating this
    /// wiring.
    /// </summary>
    public class Tvr41DeviceCameras : HikvisionDeviceCameras
    {
        #region fields
        /// <summary>
        /// The dialog controls.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The label prompting the display mode.
        /// </summary>
        protected Label labelVideoInput;

        /// <summary>
        /// The check box making the day of week visible.
        /// </summary>
        protected CheckBox checkboxDisplayWeek;

        /// <summary>
        /// The display mode label.
        /// </summary>
        protected Label labelDisplayMode;

        /// <summary>
        /// The combo box containing the display modes.
        /// </summary>
        protected ComboBox comboDisplayMode;

        /// <summary>
        /// The time format label.
        /// </summary>
        protected Label labelTimeFormat;

        /// <summary>
        /// The combo box containing the time format.
        /// </summary>
        protected ComboBox comboTimeFormat;

        /// <summary>
        /// The combo box containing the video input effects.
        /// </summary>
        protected ComboBox comboVideoInputEffect;

        /// <summary>
        /// The current input mode.
        /// </summary>
        private int _currentInputMode;

        /// <summary>
        /// The PTZ protocols.
        /// </summary>
        private static Dictionary<int, string> _ptzProtocols= new Dictionary<int, string>();
        #endregion

        #region methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed components are
            // not touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases so the base panel releases its own controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of
        /// this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelVideoInput = new System.Windows.Forms.Label();
            this.comboVideoInputEffect = new System.Windows.Forms.ComboBox();
            this.checkboxDisplayWeek = new System.Windows.Forms.CheckBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.comboTimeFormat = new System.Windows.Forms.ComboBox();
            this.labelDisplayMode = new System.Windows.Forms.Label();
            this.comboDisplayMode = new System.Windows.Forms.ComboBox();
            this.groupBoxPtz.SuspendLayout();
            this.groupBox_AdjustVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).BeginInit();
            this.groupBoxRules.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.Location = new System.Drawing.Point(176, 26);
            // 
            // groupBoxPtz
            // 
            this.groupBoxPtz.Location = new System.Drawing.Point(34, 492);
            this.groupBoxPtz.Size = new System.Drawing.Size(316, 112);
            // 
            // groupBox_AdjustVideo
            // 
            this.groupBox_AdjustVideo.Controls.Add(this.labelDisplayMode);
            this.groupBox_AdjustVideo.Controls.Add(this.comboDisplayMode);
            this.groupBox_AdjustVideo.Controls.Add(this.labelTimeFormat);
            this.groupBox_AdjustVideo.Controls.Add(this.checkboxDisplayWeek);
            this.groupBox_AdjustVideo.Controls.Add(this.labelVideoInput);
            this.groupBox_AdjustVideo.Controls.Add(this.comboVideoInputEffect);
            this.groupBox_AdjustVideo.Controls.Add(this.comboTimeFormat);
            this.groupBox_AdjustVideo.Location = new System.Drawing.Point(34, 79);
            this.groupBox_AdjustVideo.Size = new System.Drawing.Size(673, 407);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonSelectAll, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonClear, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.groupBoxCopyTo, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelHorinzontalLine1, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.label_Asterisk, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelCopyTo, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonCopyTo, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelCameraCopyToDescription, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelDateTimeFormat, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.comboBoxDateTimeFormat, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.comboTimeFormat, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonTextOverlay, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelAudioOutputs, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxAudioOutput2, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxAudioOutput1, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxDisplayTitle, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxDisplayDateTime, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxMotionDetection, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxVideoLoss, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelEvents, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonVideoLossSchedule, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelAdjustVideo, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.comboVideoInputEffect, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelVideoInput, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkboxDisplayWeek, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelTimeFormat, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.hueNumericUpDown, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.saturationNumericUpDown, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.contrastNumericUpDown, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.brightnessNumericUpDown, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelSaturation, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelHue, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelContrast, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelBrightness, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxCameraTampering, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.checkBoxPrivacyMasking, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonMotionSchedule, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonCameraTamperingSchedule, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonMotionGrid, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonCameraTamperingGrid, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.buttonPrivacyGrid, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.comboDisplayMode, 0);
            this.groupBox_AdjustVideo.Controls.SetChildIndex(this.labelDisplayMode, 0);
            // 
            // checkBoxShowInNavigator
            // 
            this.checkBoxShowInNavigator.Location = new System.Drawing.Point(418, 56);
            // 
            // checkBoxDisplayTitle
            // 
            this.checkBoxDisplayTitle.Location = new System.Drawing.Point(174, 180);
            // 
            // checkBoxDisplayDateTime
            // 
            this.checkBoxDisplayDateTime.Location = new System.Drawing.Point(24, 180);
            this.checkBoxDisplayDateTime.CheckedChanged += new System.EventHandler(this.checkBoxDisplayDateTime_CheckedChanged);
            // 
            // comboBoxDateTimeFormat
            // 
            this.comboBoxDateTimeFormat.Location = new System.Drawing.Point(140, 221);
            // 
            // labelCameraHasBeenDisabled
            // 
            this.labelCameraHasBeenDisabled.Location = new System.Drawing.Point(418, -8);
            // 
            // hueNumericUpDown
            // 
            this.hueNumericUpDown.Location = new System.Drawing.Point(142, 146);
            // 
            // saturationNumericUpDown
            // 
            this.saturationNumericUpDown.Location = new System.Drawing.Point(142, 119);
            // 
            // contrastNumericUpDown
            // 
            this.contrastNumericUpDown.Location = new System.Drawing.Point(142, 92);
            // 
            // brightnessNumericUpDown
            // 
            this.brightnessNumericUpDown.Location = new System.Drawing.Point(142, 65);
            // 
            // buttonTextOverlay
            // 
            this.buttonTextOverlay.Location = new System.Drawing.Point(372, 270);
            // 
            // buttonCopyTo
            // 
            this.buttonCopyTo.Location = new System.Drawing.Point(496, 318);
            // 
            // labelSaturation
            // 
            this.labelSaturation.Location = new System.Drawing.Point(25, 123);
            // 
            // labelHue
            // 
            this.labelHue.Location = new System.Drawing.Point(25, 150);
            // 
            // labelContrast
            // 
            this.labelContrast.Location = new System.Drawing.Point(25, 96);
            // 
            // labelBrightness
            // 
            this.labelBrightness.Location = new System.Drawing.Point(25, 69);
            // 
            // labelCopyTo
            // 
            this.labelCopyTo.Location = new System.Drawing.Point(57, 337);
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.Location = new System.Drawing.Point(25, 227);
            this.labelDateTimeFormat.Text = "Date Format:";
            // 
            // labelCameraCopyToDescription
            // 
            this.labelCameraCopyToDescription.Location = new System.Drawing.Point(21, 311);
            this.labelCameraCopyToDescription.Size = new System.Drawing.Size(469, 13);
            // 
            // labelAudioOutputs
            // 
            this.labelAudioOutputs.Location = new System.Drawing.Point(379, 183);
            // 
            // checkBoxAudioOutput2
            // 
            this.checkBoxAudioOutput2.Location = new System.Drawing.Point(389, 234);
            // 
            // checkBoxAudioOutput1
            // 
            this.checkBoxAudioOutput1.Location = new System.Drawing.Point(389, 211);
            // 
            // checkBoxEnableCamera
            // 
            this.checkBoxEnableCamera.Location = new System.Drawing.Point(418, 28);
            // 
            // textBoxChannelTitle
            // 
            this.textBoxChannelTitle.Location = new System.Drawing.Point(176, 54);
            // 
            // labelChannel
            // 
            this.labelChannel.Location = new System.Drawing.Point(71, 30);
            // 
            // labelChannelTitle
            // 
            this.labelChannelTitle.Location = new System.Drawing.Point(71, 58);
            // 
            // groupBoxCopyTo
            // 
            this.groupBoxCopyTo.Location = new System.Drawing.Point(136, 327);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(496, 376);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(496, 347);
            // 
            // groupBoxRules
            // 
            this.groupBoxRules.Location = new System.Drawing.Point(390, 492);
            this.groupBoxRules.Size = new System.Drawing.Size(317, 112);
            // 
            // labelCopyWarning
            // 
            this.labelCopyWarning.Location = new System.Drawing.Point(268, 607);
            // 
            // labelHorinzontalLine1
            // 
            this.labelHorinzontalLine1.Location = new System.Drawing.Point(21, 303);
            // 
            // label_Asterisk
            // 
            this.label_Asterisk.Location = new System.Drawing.Point(47, 337);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(258, 607);
            // 
            // labelVideoInput
            // 
            this.labelVideoInput.AutoEllipsis = true;
            this.labelVideoInput.Location = new System.Drawing.Point(25, 40);
            this.labelVideoInput.Name = "labelVideoInput";
            this.labelVideoInput.Size = new System.Drawing.Size(110, 13);
            this.labelVideoInput.TabIndex = 89;
            this.labelVideoInput.Text = "Video Input Mode";
            // 
            // comboVideoInputEffect
            // 
            this.comboVideoInputEffect.FormattingEnabled = true;
            this.comboVideoInputEffect.Location = new System.Drawing.Point(142, 34);
            this.comboVideoInputEffect.Name = "comboVideoInputEffect";
            this.comboVideoInputEffect.Size = new System.Drawing.Size(125, 21);
            this.comboVideoInputEffect.TabIndex = 90;
            this.comboVideoInputEffect.SelectionChangeCommitted += new System.EventHandler(this.comboVideoInputEffect_SelectionChangeCommitted);
            // 
            // checkboxDisplayWeek
            // 
            this.checkboxDisplayWeek.Location = new System.Drawing.Point(24, 200);
            this.checkboxDisplayWeek.Name = "checkboxDisplayWeek";
            this.checkboxDisplayWeek.Size = new System.Drawing.Size(133, 17);
            this.checkboxDisplayWeek.TabIndex = 91;
            this.checkboxDisplayWeek.Text = "Display Week";
            this.checkboxDisplayWeek.UseVisualStyleBackColor = true;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.Location = new System.Drawing.Point(25, 254);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(100, 13);
            this.labelTimeFormat.TabIndex = 92;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // comboTimeFormat
            // 
            this.comboTimeFormat.FormattingEnabled = true;
            this.comboTimeFormat.Location = new System.Drawing.Point(140, 249);
            this.comboTimeFormat.Name = "comboTimeFormat";
            this.comboTimeFormat.Size = new System.Drawing.Size(125, 21);
            this.comboTimeFormat.TabIndex = 93;
            // 
            // labelDisplayMode
            // 
            this.labelDisplayMode.Location = new System.Drawing.Point(25, 279);
            this.labelDisplayMode.Name = "labelDisplayMode";
            this.labelDisplayMode.Size = new System.Drawing.Size(100, 13);
            this.labelDisplayMode.TabIndex = 94;
            this.labelDisplayMode.Text = "Display Mode";
            // 
            // comboDisplayMode
            // 
            this.comboDisplayMode.FormattingEnabled = true;
            this.comboDisplayMode.Location = new System.Drawing.Point(140, 276);
            this.comboDisplayMode.Name = "comboDisplayMode";
            this.comboDisplayMode.Size = new System.Drawing.Size(125, 21);
            this.comboDisplayMode.TabIndex = 95;
            // 
            // Tvr41DeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr41DeviceCameras";
            this.Size = new System.Drawing.Size(740, 625);
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBox_AdjustVideo.ResumeLayout(false);
            this.groupBox_AdjustVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).EndInit();
            this.groupBoxRules.ResumeLayout(false);
            this.groupBoxRules.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tvr41DeviceCameras"/> class.
        /// </summary>
        public Tvr41DeviceCameras()
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tvr41DeviceCameras"/> class.
        /// </summary>
        /// <param name="deviceState">State of the device.</param>
        /// <param name="mode">The mode.</param>
        public Tvr41DeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The user cannot switch the camera on or off from this panel.
            checkBoxEnableCamera.Enabled = false;

            // Limits the PTZ address box to 0..253 for this device.
            numericUpDown_PTZAddress.Maximum = 253;

            // Hides most rule action check boxes before the value lists are bound.
            // PopulateVideoInputEffect and PopulateOSD can select entries only after
            // InitVideoInputEffect and InitOSDControls have bound those lists.
            InitRulesControls();
            InitVideoInputEffect();
            InitOSDControls();
        }
        /// <summary>
        /// Initializes the os d controls.
        /// </summary>
        protected virtual void InitOSDControls()
        {
            this.labelDateTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDateFormat);
            this.labelTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelTimeFormat);
            this.labelDisplayMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDisplayMode);
            this.checkboxDisplayWeek.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDisplayWeek);

            // The keys are the codes stored in TimeFormat: 0 means 24-hour and 1 means 12-hour.
            Dictionary<int, string> timeFormat = new Dictionary<int, string>();
            timeFormat.Add(0, "24-hour");
            timeFormat.Add(1, "12-hour");

            ConfigUtilities.BindComboBoxWithValues(this.comboTimeFormat, timeFormat);

            Dictionary<int, string> displayMode = new Dictionary<int, string>();
            // Display mode codes run from 1 to 4, and 0 is not among them. They are stored in
            // DateTimeDisplaySetting.
            displayMode.Add(1, "Transparent & Flash");
            displayMode.Add(2, "Transparent & Non-Flash");
            displayMode.Add(3, "Non-Transparent & Flash");
            displayMode.Add(4, "Non-Transparent & Non-Flash");
            ConfigUtilities.BindComboBoxWithValues(this.comboDisplayMode, displayMode);
        }
        /// <summary>
        /// Populates the os d.
        /// </summary>
        protected virtual void PopulateOSD()
        {
            // Only TimeFormat is checked. When it has a value, DateTimeDisplaySetting and
            // IsDisplayWeek are also read. When it is null, all three controls keep whatever they
            // showed before.
            if (this._currentCameraState.TimeFormat == null)
            {
                return;
            }
            ConfigUtilities.SetValue(this.comboTimeFormat, this._currentCameraState.TimeFormat);
            ConfigUtilities.SetValue(this.comboDisplayMode, this._currentCameraState.DateTimeDisplaySetting);
            ConfigUtilities.SetValue(this.checkboxDisplayWeek, this._currentCameraState.IsDisplayWeek);
        }
        /// <summary>
        /// Initializes the video input effect.
        /// </summary>
        protected virtual void InitVideoInputEffect()
        {
            this.labelVideoInput.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelVideoInputEffect);

            Dictionary<int, string> effects = new Dictionary<int, string>();
            effects.Add(0, "Standard");
            effects.Add(1, "Indoor");
            effects.Add(2, "Dim Light");
            effects.Add(3, "Outdoor");
            // 255 is the only code that EnableImageSettings treats as customizable.
            effects.Add(255, "Customize");

            ConfigUtilities.BindComboBoxWithValues(this.comboVideoInputEffect, effects);
        }
        /// <summary>
        /// Populates the video input effect.
        /// </summary>
        protected void PopulateVideoInputEffect()
        {
            // With no input mode, the combo, _currentInputMode and the enabled state of the image
            // boxes stay as they were for the previous camera.
            if (this._currentCameraState.VideoInputMode == null)
            {
                return;
            }
            ConfigUtilities.SetValue(this.comboVideoInputEffect, this._currentCameraState.VideoInputMode);

            // Keeps the code in a field, because both this method and the selection handler feed
            // it to EnableImageSettings.
            this._currentInputMode = this._currentCameraState.VideoInputMode.Value;

            this.EnableImageSettings();

        }
        /// <summary>
        /// Enables the image settings.
        /// </summary>
        protected void EnableImageSettings()
        {
            // Example: mode 3 gives false, so all four image boxes are disabled. Mode 255 gives
            // true, so all four are enabled.
            bool customize = (this._currentInputMode == 255);

            this.brightnessNumericUpDown.Enabled = customize;
            this.contrastNumericUpDown.Enabled = customize;
            this.saturationNumericUpDown.Enabled = customize;
            this.hueNumericUpDown.Enabled = customize;
        }

        /// <summary>
        /// Initializes the rules controls.
        /// </summary>
        protected void InitRulesControls()
        {
            // Hides the per-rule action check boxes and the event type combo. Rules are reached
            // through the link command instead, which stays visible.
            this.checkBoxFullScreen.Visible = false;
            this.checkBoxBuzzer.Visible = false;
            this.checkBoxUploadToClient.Visible = false;
            this.checkBoxEmail.Visible = false;
            this.checkBoxTriggerAlarmOut.Visible = false;
            this.checkBoxAlarmOut1.Visible = false;
            this.checkBoxAlarmOut2.Visible = false;
            this.checkBoxAlarmOut3.Visible = false;
            this.checkBoxAlarmOut4.Visible = false;

            this.comboBoxEventType.Visible = false;
            this.cmdLinkRules.Visible = true;
        }
        /// <summary>
        /// Enables the controls.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        protected override void EnableControls(bool enable)
        {
            // The base method enables or disables the controls first. In BulkBlank mode the PTZ
            // group is then forced off, even when enable is true.
            base.EnableControls(enable);
            if (_mode == ConfigMode.BulkBlank)
            {
                groupBoxPtz.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the state.
        /// </summary>
        protected override void LoadState()
        {
            // The extra fields are filled only after the base has loaded its own controls.
            base.LoadState();
            this.PopulateVideoInputEffect();
            this.PopulateOSD();
        }

        /// <summary>
        /// Saves the state.
        /// </summary>
        protected override void SaveState()
        {
            base.SaveState();
            // Copies the combo and check box values back into the camera state after the base has
            // saved its fields.
            this._currentCameraState.VideoInputMode = ConfigUtilities.GetValue(this.comboVideoInputEffect);
            this._currentCameraState.TimeFormat = ConfigUtilities.GetValue(this.comboTimeFormat);
            this._currentCameraState.DateTimeDisplaySetting = ConfigUtilities.GetValue(this.comboDisplayMode);
            this._currentCameraState.IsDisplayWeek = ConfigUtilities.GetValue(this.checkboxDisplayWeek);
        }

        /// <summary>
        /// Loads the state event rules.
        /// </summary>
        /// <param name="eventTypeIndex">Index of the event type.</param>
        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            // eventTypeIndex is ignored, and only the label width and text are set.
            // SaveStateEventRules is empty, so this panel writes no per-event rule data.
            labelEventType.Width = 267;
            labelEventType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraRulesOptionSettings);
        }

        /// <summary>
        /// Saves the state event rules.
        /// </summary>
        /// <param name="eventIndex">Index of the event.</param>
        protected override void SaveStateEventRules(int eventIndex)
        {
        }
        /// <summary>
        /// Shows the motion schedule.
        /// </summary>
        protected override void ShowMotionSchedule()
        {
            // Edits the camera's motion schedule list in a modal dialog that shows 8 periods. The
            // dialog gets the list itself, and its result is not checked here.
            HikvisionDeviceCamerasMotionSchedule scheduler = new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.MotionSchedules);
            scheduler.VisiblePeriodCount = 8;
            scheduler.ClearRebootLabel();
            scheduler.ShowDialog(this);
        }

        /// <summary>
        /// Shows the motion area.
        /// </summary>
        protected override void ShowMotionArea()
        {
            // MotionDetectionSensitivity and, below, MotionDetectionTargetSize must have values.
            // Reading .Value on an empty nullable throws InvalidOperationException.
            HikvisionDeviceCamerasMotionGrid motionGrid = new HikvisionDeviceCamerasMotionGrid(this._deviceState.DeviceDriver, this._currentCameraState.CameraIndex, this._currentCameraState.MotionScope, this._currentCameraState.MotionDetectionSensitivity.Value);

            // A VideoFormat of 2 selects PAL. Any other value, including null, selects NTSC.
            motionGrid.VideoFormat = _currentCameraState.VideoFormat == 2 ? VideoStandard.Pal : VideoStandard.Ntsc;

            Cursor = Cursors.WaitCursor;
            motionGrid.SupportTargetSize = true;
            motionGrid.MotionTargetSize = _currentCameraState.MotionDetectionTargetSize.Value;
            // The scope, sensitivity and target size are copied back only when the user confirms
            // with OK. Cancelling leaves the state unchanged.
            if (motionGrid.ShowDialog(this) == DialogResult.OK)
            {
                _currentCameraState.MotionScope = motionGrid.MotionScope;
                _currentCameraState.MotionDetectionSensitivity = motionGrid.MotionSensitivity;
                _currentCameraState.MotionDetectionTargetSize = motionGrid.MotionTargetSize;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            motionGrid.Dispose();
            motionGrid = null;
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Shows the video loss schedule.
        /// </summary>
        protected override void ShowVideoLossSchedule()
        {
            // Works like the motion schedule dialog, with 8 visible periods, but for the video
            // loss schedule list.
            HikvisionDeviceCamerasVideoLossSchedule scheduler =
            new HikvisionDeviceCamerasVideoLossSchedule(_currentCameraState.VideoLossSchedules);
            scheduler.VisiblePeriodCount = 8;
            scheduler.ClearRebootLabel();
            scheduler.ShowDialog(this);
        }
        /// <summary>
        /// Shows the camera tampering schedule.
        /// </summary>
        protected override void ShowCameraTamperingSchedule()
        {
            // Works like the other schedule dialogs, but edits the camera tampering schedule list.
            HikvisionDeviceCamerasTamperingSchedule scheduler =
            new HikvisionDeviceCamerasTamperingSchedule(_currentCameraState.CameraTamperingSchedules);
            scheduler.VisiblePeriodCount = 8;
            scheduler.ClearRebootLabel();
            scheduler.ShowDialog(this);
        }

        /// <summary>
        /// In BulkBlank mode the base list replaces the static cache and is returned. Otherwise the
        /// cache is filled from the driver only when it is empty. Because the cache is static, a
        /// later non-bulk call keeps returning whatever an earlier call stored, even for another
        /// device.
        /// </summary>
        public override Dictionary<int, string> GetPTZProtocols()
        {
            if (_mode == ConfigMode.BulkBlank)
            {
                _ptzProtocols = base.GetPTZProtocols();
                return _ptzProtocols;
            }
            if (_ptzProtocols.Count == 0)
            {

                // The driver must be a Tvr41Driver, or the cast throws InvalidCastException.
                NET_DVR_PTZCFG ptzList = ((Tvr41Driver)_deviceState.DeviceDriver).PTZProtocolList;
                // Example: a ptzNum of 3 adds entries for protocols 0, 1 and 2, each keyed by its
                // type. Two protocols with the same type make Add throw ArgumentException.
                for (int i = 0; i < (int)ptzList.ptzNum; i++)
                {
                    var protocol = ptzList.protocols[i];
                    var description = protocol.Description;
                    _ptzProtocols.Add((int)protocol.type, description);
                }
            }
            return _ptzProtocols;
        }
        /// <summary>
        /// Comboes the video input effect_ selection change committed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboVideoInputEffect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only on a user-committed selection. The selected code updates the field, and
            // the image boxes are then re-enabled or disabled.
            this._currentInputMode = ConfigUtilities.GetValue(this.comboVideoInputEffect).Value;

            this.EnableImageSettings();
        }

        /// <summary>
        /// Checks the box display date time_ checked changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void checkBoxDisplayDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the week option in step with the date/time display check box.
            this.EnableDisplayWeek();
        }

        /// <summary>
        /// Enables the display week.
        /// </summary>
        protected virtual void EnableDisplayWeek()
        {
            // The week check box is enabled only while the date/time display is checked, because
            // the week option only matters when the date/time is shown.
            if (this.checkBoxDisplayDateTime.Checked)
            {
                this.checkboxDisplayWeek.Enabled = true;
            }
            else
            {
                this.checkboxDisplayWeek.Enabled = false;
            }
        }
        #endregion
    }
}
