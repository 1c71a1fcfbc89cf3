using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class TvrR1DeviceSystem
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.numericUpDownDstStartOnMinute)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownDstStartOnHour)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownDstEndOnMinute)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownDstEndOnHour)).BeginInit();
            this.groupBoxDst.SuspendLayout();
            this.groupBoxRs485.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDstEnable
            // 
            this.checkBoxDstEnable.Size = new Size(129, 17);
            // 
            // TvrR1DeviceSystem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TvrR1DeviceSystem";
            ((ISupportInitialize)(this.numericUpDownDstStartOnMinute)).EndInit();
            ((ISupportInitialize)(this.numericUpDownDstStartOnHour)).EndInit();
            ((ISupportInitialize)(this.numericUpDownDstEndOnMinute)).EndInit();
            ((ISupportInitialize)(this.numericUpDownDstEndOnHour)).EndInit();
            this.groupBoxDst.ResumeLayout(false);
            this.groupBoxRs485.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
