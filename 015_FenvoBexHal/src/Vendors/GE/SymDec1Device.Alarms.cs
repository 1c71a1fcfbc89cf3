/*
 * Adapts the inherited alarm configuration panel. Each constructor lets the base build the panel
 * first, and then InitializeComponent disables alarm input selection and hides the relay group,
 * buzzer options and timeout controls.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec1DeviceAlarms : SymDec4DeviceAlarms
    {
        private System.ComponentModel.IContainer components;

        public SymDec1DeviceAlarms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the caller gives no mode, this constructor fixes it at ConfigMode.Single instead of
        /// using the base's one-argument form.
        /// </summary>
        public SymDec1DeviceAlarms(SymDec4StateDevice deviceState)
            : base(deviceState, ConfigMode.Single)
        {
            InitializeComponent();
        }

        public SymDec1DeviceAlarms(SymDec4StateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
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
            groupBoxAlarmInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            groupBoxAlarmBuzzers.SuspendLayout();
            groupBoxAlarmRelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownAlarmTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxAlarmInput
            // 
            this.comboBoxAlarmInput.Enabled = false;
            //
            // groupBoxAlarmRelays
            //   
            this.groupBoxAlarmRelays.Visible = false;
            // 
            // checkBoxBuzzerDiskFailure
            // 
            this.checkBoxBuzzerDiskFailure.Visible = false;
            // 
            // checkBoxBuzzerPlayback
            // 
            this.checkBoxBuzzerPlayback.Visible = false;
            // 
            // checkBoxBuzzerVideoLoss
            // 
            this.checkBoxBuzzerVideoLoss.Visible = false;
            // 
            // checkBoxBuzzerLiveAlarm
            // 
            this.checkBoxBuzzerLiveAlarm.Visible = false;
            // 
            // labelSecs
            // 
            this.labelSecs.Visible = false;
            // 
            // labelAlarmTimeout
            // 
            this.labelAlarmTimeout.Visible = false;
            // 
            // numericUpDownAlarmTimeout
            // 
            this.numericUpDownAlarmTimeout.Visible = false;
            // 
            // SymDec1DeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SymDec1DeviceAlarms";
            groupBoxAlarmInputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
            groupBoxAlarmBuzzers.ResumeLayout(false);
            groupBoxAlarmRelays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDownAlarmTimeout)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
