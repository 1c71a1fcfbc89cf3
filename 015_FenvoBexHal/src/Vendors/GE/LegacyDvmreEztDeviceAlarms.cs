/*
 * Adapts the inherited alarm settings control for this device. It hides the relay and alarm-action
 * groups and four buzzer check boxes plus the fullscreen box, and it resizes the alarm inputs
 * group. Every control it touches is inherited; none is created here.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyDvmreEztDeviceAlarms : LegacyDvmreCtDeviceAlarms
    {
        private System.ComponentModel.IContainer components;

        public LegacyDvmreEztDeviceAlarms(LegacyStateDevice deviceState)
            : base(deviceState, ConfigMode.Single)
        {
            InitializeComponent();
        }

        public LegacyDvmreEztDeviceAlarms(LegacyStateDevice deviceState, ConfigMode configMode)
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

        /// <summary>
        /// Each SuspendLayout or BeginInit above pairs with a ResumeLayout or EndInit below on the
        /// same control, so new edits belong between the two blocks.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxAlarmInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxAlarmBuzzers.SuspendLayout();
            this.groupBoxAlarmRelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmTimeout)).BeginInit();
            this.groupBoxAlarmLatch.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxAlarms.SuspendLayout();
            this.groupBoxAlarmAction.SuspendLayout();
            this.panelQuad1.SuspendLayout();
            this.panelQuad4.SuspendLayout();
            this.panelQuad3.SuspendLayout();
            this.panelQuad2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAlarmInputs
            // 
            this.groupBoxAlarmInputs.Size = new System.Drawing.Size(392, 268);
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
            // checkBoxDisplayFullscreen
            // 
            this.checkBoxDisplayFullscreen.Visible = false;
            // 
            // groupBoxAlarmAction
            // 
            this.groupBoxAlarmAction.Visible = false;
            // 
            // LegacyDvmreEztDeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LegacyDvmreEztDeviceAlarms";
            this.groupBoxAlarmInputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxAlarmBuzzers.ResumeLayout(false);
            this.groupBoxAlarmRelays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmTimeout)).EndInit();
            this.groupBoxAlarmLatch.ResumeLayout(false);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxAlarms.ResumeLayout(false);
            this.groupBoxAlarmAction.ResumeLayout(false);
            this.panelQuad1.ResumeLayout(false);
            this.panelQuad4.ResumeLayout(false);
            this.panelQuad3.ResumeLayout(false);
            this.panelQuad2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
