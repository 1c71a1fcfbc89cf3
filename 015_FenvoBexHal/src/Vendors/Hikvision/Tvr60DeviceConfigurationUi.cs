/*
 * TVR configuration UI that passes the device state to the Hikvision base UI and adds only a
 * component container, which Dispose releases.
 */
using System.Windows.Forms;
using System.Resources;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr60DeviceConfigurationUi : HikvisionDeviceConfigurationUi
    {
        private System.ComponentModel.IContainer components;

        public Tvr60DeviceConfigurationUi(HikvisionStateDevice deviceConfiguration)
            : base(deviceConfiguration)
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        }
    }
}
