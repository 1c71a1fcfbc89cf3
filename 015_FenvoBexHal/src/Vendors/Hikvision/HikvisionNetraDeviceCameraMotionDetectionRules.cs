/*
 * Edits the motion, video-loss and tampering rules of one recorder camera, adding play-audio with
 * an audio file choice and a motion-only FTP upload option to the inherited rule editor.
 * LocalizeControls reads from the motion rule whether FTP upload is supported, fills the audio
 * file list and shows or hides the extra controls. LoadStateEventRules and SaveStateEventRules
 * first let the base class move its own fields, then use GetEventRule to pick the rule for the
 * event type index and copy the extra fields. Hidden controls are never saved, so settings a
 * recorder lacks keep their stored values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Event rules of one camera of a Netra recorder (motion, video loss, tampering): the rules of
    /// the Hikvision dialog plus play-audio with its alarm audio file and FTP upload. The trigger
    /// list holds DefDeviceAlarmOut device outputs, then the IP alarm outputs.
    /// </summary>
    public class HikvisionNetraDeviceCameraMotionDetectionRules : HikvisionDeviceCameraMDRules
    {
        /// <summary>
        /// Event types in the order of the event type list.
        /// </summary>
        public enum MDTypeEnum
        {
            /// <summary>
            /// GetEventRule maps these values to rules; any index other than 1 or 2 falls back to
            /// the motion rule.
            /// </summary>
            UDMotion = 0,
            UDVideoLoss = 1,
            UDTamper = 2
        }

        /// <summary>
        /// Number of alarm audio files a recorder holds.
        /// </summary>
        private const int NumberOfAlarmAudioFiles = 16;

        // Created with the fields: the base constructor loads the rules through the overrides
        // before this constructor's body runs.
        protected System.Windows.Forms.CheckBox checkBoxPlayAudio = new System.Windows.Forms.CheckBox();
        protected System.Windows.Forms.ComboBox comboBoxAlarmAudioFile = new System.Windows.Forms.ComboBox();
        protected System.Windows.Forms.CheckBox checkBoxUploadToFTP = new System.Windows.Forms.CheckBox();

        /// <summary>
        /// True when the camera's motion rule carries the FTP upload flag.
        /// </summary>
        protected bool _advanceSupport;

        public HikvisionNetraDeviceCameraMotionDetectionRules()
        {
            InitializeComponent();
        }

        public HikvisionNetraDeviceCameraMotionDetectionRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, bool updateControls)
            : base(curChannel, cameras, AlmInput, updateControls)
        {
            // Runs after the base constructor, so the layout and the CheckedChanged handler are
            // applied only after any loading done there.
            InitializeComponent();
        }

        public HikvisionNetraDeviceCameraMotionDetectionRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
            : base(curChannel, cameras, AlmInput, mode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Number of device alarm outputs at the head of the trigger list.
        /// </summary>
        protected virtual int DefDeviceAlarmOut
        {
            get { return 4; }
        }

        protected override void LocalizeControls()
        {
            if (_currentSelectedChannel != null)
            {
                // A null flag on the motion rule means FTP upload is unsupported; set before the
                // base call and read again by EnableAudioEventTypes below.
                _advanceSupport = _currentSelectedChannel.MotionEventRule.IsUploadFTPOn.HasValue;
            }

            base.LocalizeControls();

            checkBoxPlayAudio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxPlayAudioOnAlarm);
            checkBoxUploadToFTP.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToFTPOnAlarm);
            // Cleared first so repeated localizing does not add the 16 entries twice. While the
            // list is still empty, LoadStateEventRules selects no audio file.
            comboBoxAlarmAudioFile.Items.Clear();
            for (int i = 0; i < NumberOfAlarmAudioFiles; i++)
            {
                comboBoxAlarmAudioFile.Items.Add("Audio file " + (i + 1));
            }
            // Play-audio is offered only when the motion rule carries a play-audio flag; with no
            // selected camera it stays hidden.
            EnableAudioEventTypes(_currentSelectedChannel != null && _currentSelectedChannel.MotionEventRule.IsPlayAudioOn.HasValue);
        }

        /// <summary>
        /// Device outputs first ("A->1" ...), then the IP alarm outputs by name.
        /// </summary>
        protected override void PopulateCheckedListBoxTriggerAlarm()
        {
            // With 4 device outputs and 2 IP names the list holds 6 entries: "A->1" to "A->4",
            // then names 0 and 1.
            _numberOfAlarmOutputs = DefDeviceAlarmOut + alarmState.IPAlmOutName.Count;
            chkListBoxTriggerAlmOut.Items.Clear();
            for (int i = 0; i < _numberOfAlarmOutputs; i++)
            {
                // Entries from index DefDeviceAlarmOut on are shifted back by it, so entry 4 reads
                // IP name 0.
                if (i < DefDeviceAlarmOut)
                    chkListBoxTriggerAlmOut.Items.Add("A->" + (i + 1));
                else
                    chkListBoxTriggerAlmOut.Items.Add(alarmState.IPAlmOutName[i - DefDeviceAlarmOut].Value);
            }
        }

        /// <summary>
        /// Shows the play-audio controls when the recorder has alarm audio; FTP upload is shown
        /// with advanced support.
        /// </summary>
        protected virtual void EnableAudioEventTypes(bool enable)
        {
            // FTP visibility depends only on _advanceSupport, not on the enable argument.
            checkBoxUploadToFTP.Visible = _advanceSupport;
            checkBoxPlayAudio.Visible = enable;
            comboBoxAlarmAudioFile.Visible = enable;
        }

        protected void EnableAlarmAudioFiles(bool enable)
        {
            // The file list is enabled only while the play-audio box itself is enabled as well.
            comboBoxAlarmAudioFile.Enabled = enable && checkBoxPlayAudio.Enabled;
        }

        private HikvisionStateCamera.EventRule GetEventRule(int eventTypeIndex)
        {
            switch (eventTypeIndex)
            {
                case (int)MDTypeEnum.UDVideoLoss:
                    return _currentSelectedChannel.VideoLossEventRule;
                case (int)MDTypeEnum.UDTamper:
                    return _currentSelectedChannel.CameraTamperingEventRule;
                default:
                    return _currentSelectedChannel.MotionEventRule;
            }
        }

        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            base.LoadStateEventRules(eventTypeIndex);

            HikvisionStateCamera.EventRule rule = GetEventRule(eventTypeIndex);
            // The FTP box shows only for motion, and only with FTP support.
            checkBoxUploadToFTP.Visible = eventTypeIndex == (int)MDTypeEnum.UDMotion && _advanceSupport;
            ConfigUtilities.SetValue(checkBoxUploadToFTP, rule.IsUploadFTPOn);
            ConfigUtilities.SetValue(checkBoxPlayAudio, rule.IsPlayAudioOn);
            // An index beyond the filled list is skipped, leaving the previous selection in place.
            if (rule.TriggerAlarmAudioFile < comboBoxAlarmAudioFile.Items.Count)
                comboBoxAlarmAudioFile.SelectedIndex = rule.TriggerAlarmAudioFile;
            // A null play-audio flag counts as off and disables the file list.
            EnableAlarmAudioFiles(rule.IsPlayAudioOn == true);
        }

        protected override void SaveStateEventRules(int eventIndex)
        {
            // The base saves its fields before the extra ones are copied into the same rule.
            base.SaveStateEventRules(eventIndex);

            HikvisionStateCamera.EventRule rule = GetEventRule(eventIndex);
            // Video-loss and tampering rules never receive the FTP value.
            if (eventIndex == (int)MDTypeEnum.UDMotion && checkBoxUploadToFTP.Visible)
                rule.IsUploadFTPOn = ConfigUtilities.GetValue(checkBoxUploadToFTP);
            // When play-audio is hidden, both the flag and the audio file keep their stored
            // values.
            if (checkBoxPlayAudio.Visible)
            {
                rule.IsPlayAudioOn = ConfigUtilities.GetValue(checkBoxPlayAudio);
                // -1 means nothing selected; the stored file is kept. Indexes 0 to 15 fit in a
                // byte.
                if (comboBoxAlarmAudioFile.SelectedIndex >= 0)
                    rule.TriggerAlarmAudioFile = (byte)comboBoxAlarmAudioFile.SelectedIndex;
            }
        }

        private void checkBoxPlayAudio_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the file list enabled in step with the box as the user ticks it.
            EnableAlarmAudioFiles(checkBoxPlayAudio.Checked);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Places the three extra controls at the bottom of the inherited layout and wires the
        /// play-audio handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // checkBoxPlayAudio
            // 
            this.checkBoxPlayAudio.AutoSize = true;
            this.checkBoxPlayAudio.Location = new System.Drawing.Point(37, 396);
            this.checkBoxPlayAudio.Name = "checkBoxPlayAudio";
            this.checkBoxPlayAudio.Size = new System.Drawing.Size(120, 17);
            this.checkBoxPlayAudio.TabIndex = 20;
            this.checkBoxPlayAudio.UseVisualStyleBackColor = true;
            this.checkBoxPlayAudio.CheckedChanged += new System.EventHandler(this.checkBoxPlayAudio_CheckedChanged);
            // 
            // comboBoxAlarmAudioFile
            // 
            this.comboBoxAlarmAudioFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmAudioFile.FormattingEnabled = true;
            this.comboBoxAlarmAudioFile.Location = new System.Drawing.Point(172, 394);
            this.comboBoxAlarmAudioFile.Name = "comboBoxAlarmAudioFile";
            this.comboBoxAlarmAudioFile.Size = new System.Drawing.Size(122, 21);
            this.comboBoxAlarmAudioFile.TabIndex = 21;
            // 
            // checkBoxUploadToFTP
            // 
            this.checkBoxUploadToFTP.AutoSize = true;
            this.checkBoxUploadToFTP.Location = new System.Drawing.Point(37, 416);
            this.checkBoxUploadToFTP.Name = "checkBoxUploadToFTP";
            this.checkBoxUploadToFTP.Size = new System.Drawing.Size(120, 17);
            this.checkBoxUploadToFTP.TabIndex = 22;
            this.checkBoxUploadToFTP.UseVisualStyleBackColor = true;
            // 
            // HikvisionNetraDeviceCameraMotionDetectionRules
            // 
            this.Controls.Add(this.checkBoxPlayAudio);
            this.Controls.Add(this.comboBoxAlarmAudioFile);
            this.Controls.Add(this.checkBoxUploadToFTP);
            this.Name = "HikvisionNetraDeviceCameraMotionDetectionRules";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
