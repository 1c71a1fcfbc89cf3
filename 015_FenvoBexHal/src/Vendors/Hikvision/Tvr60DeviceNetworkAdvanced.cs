/*
 * Advanced network page for a TVR device. It differs from the Hikvision base page only in that
 * both constructors disable groupBoxIPServerInfo.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr60DeviceNetworkAdvanced : HikvisionDeviceNetworkAdvanced
    {
        private System.ComponentModel.IContainer components;

        public Tvr60DeviceNetworkAdvanced()
        {
            this.groupBoxIPServerInfo.Enabled = false;
        }

        public Tvr60DeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            this.groupBoxIPServerInfo.Enabled = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only when it is non-null, and base.Dispose always runs.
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
            this.Text = "Tvr60NetworkAdvancedConfiguration";
        }
    }
}
