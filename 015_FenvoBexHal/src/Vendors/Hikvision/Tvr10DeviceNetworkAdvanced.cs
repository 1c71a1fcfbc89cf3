
/*
 * Shows the advanced network page for a TVR10 recorder by reusing the Hikvision form and disabling
 * the e-mail and NAS groups, which each constructor does after the base setup.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceNetworkAdvanced : HikvisionDeviceNetworkAdvanced
    {
        #region Constructors
        
        public Tvr10DeviceNetworkAdvanced()
        {
            HideControls();
        }

        public Tvr10DeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode) : base(deviceState, mode)
        {
            HideControls();
        }
        
        #endregion

        /// <summary>
        /// The groups are disabled rather than hidden, so they stay on screen but cannot be edited.
        /// </summary>
        protected void HideControls()
        {
            groupBoxEmail.Enabled = false;
            groupBoxNas.Enabled = false;            
        }
        
        #region Initialize Components

        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr10NetworkAdvancedConfiguration";
        }

        #endregion
    }
}
