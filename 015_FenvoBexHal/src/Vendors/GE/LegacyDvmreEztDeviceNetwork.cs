/*
 * Adapts the inherited network-settings control for this device variant. Its designer setup
 * disables the MTU size and name service labels and renames the control, keeping the rest of the
 * base behaviour. Both constructors pass the device state, and optionally the config mode, to the
 * base before setup runs, so the inherited controls already exist.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyDvmreEztDeviceNetwork : LegacyDvmreCtDeviceNetwork
    {
        private System.ComponentModel.IContainer components;

        #region Constructors

        public LegacyDvmreEztDeviceNetwork(LegacyStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public LegacyDvmreEztDeviceNetwork(LegacyStateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
        }

        #endregion

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            // The container is released only during managed disposal, and the null check covers
            // the case where none was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxNetworkAdvancedSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandwidthLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebBrowserPort)).BeginInit();
            this.groupBoxDynamicDns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPort)).BeginInit();
            this.groupBoxNetworkSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMtuSize
            // 
            this.labelMtuSize.Enabled = false;
            // 
            // labelNameService
            // 
            this.labelNameService.Enabled = false;
            // 
            // LegacyDvmreEztDeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LegacyDvmreEztDeviceNetwork";
            this.groupBoxNetworkAdvancedSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandwidthLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebBrowserPort)).EndInit();
            this.groupBoxDynamicDns.ResumeLayout(false);
            this.groupBoxDynamicDns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPort)).EndInit();
            this.groupBoxNetworkSettings.ResumeLayout(false);
            this.groupBoxNetworkSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
