/*
 * Extends the base advanced alarm-input dialog with three controls placed in its events group:
 * play-audio with an audio file choice, and FTP upload. OnLoad localizes them, rebuilds the
 * trigger-output list from `_numberOfAlarmOutputs` and sets their visibility from the nullable
 * flags the input state carries, and only then lets the base load the state. The load and save
 * overrides call the base first and then handle the added fields. Values of hidden controls are
 * never written back, so a feature the recorder does not report keeps its stored value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced settings of one alarm input of a Netra recorder: the Hikvision dialog plus FTP
    /// upload and play-audio with its alarm audio file. The trigger list offers
    /// _numberOfAlarmOutputs outputs, which a subclass may set in its constructor.
    /// </summary>
    public class HikvisionNetraDeviceAlarmsAdvanced : HikvisionDeviceAlarmsAdvanced
    {
        /// <summary>
        /// Number of alarm audio files a recorder holds.
        /// </summary>
        private const int NumberOfAlarmAudioFiles = 16;

        /// <summary>
        /// PopulateCheckedListBoxTriggerAlarm reads this instead of the constant, so a value set in
        /// a subclass constructor shapes the list that OnLoad rebuilds.
        /// </summary>
        protected int _numberOfAlarmOutputs = NumberOfAlarmOutputs;

        public HikvisionNetraDeviceAlarmsAdvanced()
        {
            InitializeComponent();
        }

        public HikvisionNetraDeviceAlarmsAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, bool updateControls)
            : base(currentSelectedAlarmInput, cameras, updateControls)
        {
            InitializeComponent();
        }

        public HikvisionNetraDeviceAlarmsAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, ConfigMode mode)
            : base(currentSelectedAlarmInput, cameras, mode)
        {
            InitializeComponent();
        }

        protected override void PopulateCheckedListBoxTriggerAlarm()
        {
            // The list is cleared so the rebuild in OnLoad replaces the base's entries rather than
            // adding to them. Each output becomes one unchecked 1-based item, so 4 outputs give
            // "1" to "4".
            chkListBoxTriggerAlmOut.Items.Clear();
            for (int i = 0; i < _numberOfAlarmOutputs; i++)
                chkListBoxTriggerAlmOut.Items.Add((i + 1).ToString(), false);
        }

        /// <summary>
        /// Shows the play-audio controls when the recorder reports alarm audio; FTP upload is
        /// shown when it reports the FTP flag.
        /// </summary>
        protected virtual void EnableAudioEventTypes(bool enable)
        {
            // FTP visibility does not depend on enable; it depends only on whether the state
            // carries an FTP flag.
            checkBoxUploadToFTP.Visible = _alarmInputState != null && _alarmInputState.ExceptionTypeUploadFTPOn.HasValue;
            checkBoxPlayAudio.Visible = enable;
            comboBoxAlarmAudioFile.Visible = enable;
        }

        /// <summary>
        /// Enables the PTZ action choice and its numbers.
        /// </summary>
        protected void EnablePtzControls(bool enable)
        {
            EnablePtzRadioControls(enable);
            numericUpDownPtzPreset.Enabled = enable;
            numericUpDownPtzPresetTour.Enabled = enable;
            numericUpDownPtzShadowTour.Enabled = enable;
        }

        /// <summary>
        /// Enables the PTZ action choice only.
        /// </summary>
        protected void EnablePtzRadioControls(bool enable)
        {
            radioButtonPtzNone.Enabled = enable;
            radioButtonPtzPreset.Enabled = enable;
            radioButtonPtzPresetTour.Enabled = enable;
            radioButtonPtzShadowTour.Enabled = enable;
        }

        protected override void LoadStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            base.LoadStateInputAlarms(InputAlarmState);
            ConfigUtilities.SetValue(checkBoxUploadToFTP, InputAlarmState.ExceptionTypeUploadFTPOn);
            ConfigUtilities.SetValue(checkBoxPlayAudio, InputAlarmState.ExceptionTypePlayAudioOn);
            // The audio list holds 16 items in order, so stored values 0 to 15 select "Audio file
            // 1" to "Audio file 16". A larger value leaves the selection unchanged.
            if (InputAlarmState.TriggerAlarmAudioFile < comboBoxAlarmAudioFile.Items.Count)
                comboBoxAlarmAudioFile.SelectedIndex = InputAlarmState.TriggerAlarmAudioFile;
            // Set once here; after this, checkBoxPlayAudio_CheckedChanged keeps the file list in
            // step with the checkbox.
            comboBoxAlarmAudioFile.Enabled = checkBoxPlayAudio.Checked;
        }

        protected override void SaveStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            base.SaveStateInputAlarms(InputAlarmState);
            // Hidden controls are skipped, so a flag the recorder did not report stays null
            // instead of being set from an unused checkbox.
            if (checkBoxUploadToFTP.Visible)
                InputAlarmState.ExceptionTypeUploadFTPOn = ConfigUtilities.GetValue(checkBoxUploadToFTP);
            if (checkBoxPlayAudio.Visible)
            {
                InputAlarmState.ExceptionTypePlayAudioOn = ConfigUtilities.GetValue(checkBoxPlayAudio);
                if (comboBoxAlarmAudioFile.SelectedIndex >= 0)
                    InputAlarmState.TriggerAlarmAudioFile = (byte)comboBoxAlarmAudioFile.SelectedIndex;
            }
        }

        /// <summary>
        /// The output list is built again here, after the subclass constructor set
        /// _numberOfAlarmOutputs, before the state is loaded. The added controls are localized
        /// here too: the base constructor localizes before they exist.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && _alarmInputState != null)
            {
                checkBoxPlayAudio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxPlayAudioOnAlarm);
                checkBoxUploadToFTP.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToFTPOnAlarm);
                PopulateCheckedListBoxTriggerAlarm();
                EnableAudioEventTypes(_alarmInputState.ExceptionTypePlayAudioOn.HasValue);
            }
            // Runs after the rebuild and visibility checks so that the base's state load sees the
            // final output list and the SaveState visibility tests match what is shown.
            base.OnLoad(e);
        }

        private void checkBoxPlayAudio_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxAlarmAudioFile.Enabled = checkBoxPlayAudio.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the three controls and adds them to the base's groupBoxAlarmEvents. The audio
        /// list is filled with items in index order, which is what lets SelectedIndex stand for
        /// TriggerAlarmAudioFile.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxPlayAudio = new System.Windows.Forms.CheckBox();
            this.comboBoxAlarmAudioFile = new System.Windows.Forms.ComboBox();
            this.checkBoxUploadToFTP = new System.Windows.Forms.CheckBox();
            this.groupBoxAlarmEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxPlayAudio
            // 
            this.checkBoxPlayAudio.AutoSize = true;
            this.checkBoxPlayAudio.Location = new System.Drawing.Point(240, 22);
            this.checkBoxPlayAudio.Name = "checkBoxPlayAudio";
            this.checkBoxPlayAudio.Size = new System.Drawing.Size(200, 21);
            this.checkBoxPlayAudio.TabIndex = 8;
            this.checkBoxPlayAudio.Text = "Play audio";
            this.checkBoxPlayAudio.UseVisualStyleBackColor = true;
            this.checkBoxPlayAudio.CheckedChanged += new System.EventHandler(this.checkBoxPlayAudio_CheckedChanged);
            // 
            // comboBoxAlarmAudioFile
            // 
            this.comboBoxAlarmAudioFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmAudioFile.FormattingEnabled = true;
            this.comboBoxAlarmAudioFile.Location = new System.Drawing.Point(258, 50);
            this.comboBoxAlarmAudioFile.Name = "comboBoxAlarmAudioFile";
            this.comboBoxAlarmAudioFile.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmAudioFile.TabIndex = 9;
            for (int i = 0; i < NumberOfAlarmAudioFiles; i++)
                this.comboBoxAlarmAudioFile.Items.Add("Audio file " + (i + 1));
            // 
            // checkBoxUploadToFTP
            // 
            this.checkBoxUploadToFTP.AutoSize = true;
            this.checkBoxUploadToFTP.Location = new System.Drawing.Point(240, 78);
            this.checkBoxUploadToFTP.Name = "checkBoxUploadToFTP";
            this.checkBoxUploadToFTP.Size = new System.Drawing.Size(200, 21);
            this.checkBoxUploadToFTP.TabIndex = 10;
            this.checkBoxUploadToFTP.Text = "Upload to FTP";
            this.checkBoxUploadToFTP.UseVisualStyleBackColor = true;
            // 
            // groupBoxAlarmEvents
            // 
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxPlayAudio);
            this.groupBoxAlarmEvents.Controls.Add(this.comboBoxAlarmAudioFile);
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxUploadToFTP);
            // 
            // HikvisionNetraDeviceAlarmsAdvanced
            // 
            this.Name = "HikvisionNetraDeviceAlarmsAdvanced";
            this.groupBoxAlarmEvents.ResumeLayout(false);
            this.groupBoxAlarmEvents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Protected so that subclasses can move, show or read these controls.
        /// </summary>
        protected System.Windows.Forms.CheckBox checkBoxPlayAudio;
        protected System.Windows.Forms.ComboBox comboBoxAlarmAudioFile;
        protected System.Windows.Forms.CheckBox checkBoxUploadToFTP;

        #endregion
    }
}
