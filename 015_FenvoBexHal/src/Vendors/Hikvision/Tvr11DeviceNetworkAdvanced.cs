/*
 * Form that reuses its base network-settings form's controls, adds its own designer layout, and
 * hides the FTP button when built for a device.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr11DeviceNetworkAdvanced : Tvr41DeviceNetworkAdvanced
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        
        #endregion

        #region Constructors

        public Tvr11DeviceNetworkAdvanced()
        {
            InitializeComponent();
        }

        public Tvr11DeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();

            // Hidden only in this constructor; the parameterless one leaves the button as the base
            // form sets it.
            cmdFTP.Visible = false;
        }
   
        #endregion
        #region Methods

        protected override void Dispose(bool disposing)
        {
            // Only the container owned by this class is released here; base disposal follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Инициализация формы

        private void InitializeComponent()
        {
            this.groupBoxExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxEmail.SuspendLayout();
            this.groupBoxIPServerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.SetIconAlignment(this.textBoxIpServerIpAddress, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.errorProvider.SetIconPadding(this.textBoxIpServerIpAddress, 1);
            // 
            // Tvr11DeviceNetworkAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 511);
            this.Name = "Tvr11DeviceNetworkAdvanced";
            this.Text = "DeviceNetworkAdvanced";
            this.groupBoxExtra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            this.groupBoxIPServerInfo.ResumeLayout(false);
            this.groupBoxIPServerInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
