namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec16DeviceAlarms : SymSafeDeviceAlarms
    {
        #region Java to C# Helper methods

        private System.ComponentModel.IContainer components;

        #endregion Java to C# Helper methods


        public SymDec16DeviceAlarms()
        {
            InitializeComponent();
        }

        public SymDec16DeviceAlarms(SymSafeStateDevice deviceState)
            : base(deviceState, ConfigMode.Single)
        {
            InitializeComponent();
        }

        public SymDec16DeviceAlarms(SymSafeStateDevice deviceState, ConfigMode configMode)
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
            this.groupBoxAlarmInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.numericUpDownAlarmTimeout.BeginInit();
            this.groupBoxSilentAlarm.SuspendLayout();
            this.numericUpDownPtzAction2Address.BeginInit();
            this.numericUpDownPtzAction1Preset.BeginInit();
            this.numericUpDownPtzAction1Address.BeginInit();
            this.numericUpDownPtzAction3Address.BeginInit();
            this.numericUpDownPtzAction4Address.BeginInit();
            this.numericUpDownPtzAction2Preset.BeginInit();
            this.numericUpDownPtzAction3Preset.BeginInit();
            this.numericUpDownPtzAction4Preset.BeginInit();
            this.SuspendLayout();
            // 
            // buttonGroupAlarmsSetup
            // 
            this.buttonGroupAlarmsSetup.Visible = false;
            // 
            // checkBoxAlarmOutput3
            // 
            this.checkBoxAlarmOutput3.Visible = true;
            // 
            // checkBoxAlarmOutput4
            // 
            this.checkBoxAlarmOutput4.Visible = true;
            // 
            // labelPtzAction2
            // 
            this.labelPtzAction2.Visible = true;
            // 
            // checkBoxPtzAction2Enable
            // 
            this.checkBoxPtzAction2Enable.Visible = true;
            // 
            // comboBoxPtzAction2Bus
            // 
            this.comboBoxPtzAction2Bus.Visible = true;
            // 
            // numericUpDownPtzAction2Address
            // 
            this.numericUpDownPtzAction2Address.Visible = true;
            // 
            // labelPtzAction3
            // 
            this.labelPtzAction3.Visible = true;
            // 
            // checkBoxPtzAction3Enable
            // 
            this.checkBoxPtzAction3Enable.Visible = true;
            // 
            // comboBoxPtzAction3Bus
            // 
            this.comboBoxPtzAction3Bus.Visible = true;
            // 
            // numericUpDownPtzAction3Address
            // 
            this.numericUpDownPtzAction3Address.Visible = true;
            // 
            // labelPtzAction4
            // 
            this.labelPtzAction4.Visible = true;
            // 
            // checkBoxPtzAction4Enable
            // 
            this.checkBoxPtzAction4Enable.Visible = true;
            // 
            // comboBoxPtzAction4Bus
            // 
            this.comboBoxPtzAction4Bus.Visible = true;
            // 
            // numericUpDownPtzAction4Address
            // 
            this.numericUpDownPtzAction4Address.Visible = true;
            // 
            // numericUpDownPtzAction2Preset
            // 
            this.numericUpDownPtzAction2Preset.Visible = true;
            // 
            // numericUpDownPtzAction3Preset
            // 
            this.numericUpDownPtzAction3Preset.Visible = true;
            // 
            // numericUpDownPtzAction4Preset
            // 
            this.numericUpDownPtzAction4Preset.Visible = true;
            // 
            // SymDec16DeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SymDec16DeviceAlarms";
            this.groupBoxAlarmInputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.numericUpDownAlarmTimeout.EndInit();
            this.groupBoxSilentAlarm.ResumeLayout(false);
            this.numericUpDownPtzAction2Address.EndInit();
            this.numericUpDownPtzAction1Preset.EndInit();
            this.numericUpDownPtzAction1Address.EndInit();
            this.numericUpDownPtzAction3Address.EndInit();
            this.numericUpDownPtzAction4Address.EndInit();
            this.numericUpDownPtzAction2Preset.EndInit();
            this.numericUpDownPtzAction3Preset.EndInit();
            this.numericUpDownPtzAction4Preset.EndInit();
            this.ResumeLayout(false);
        }
    }
}
