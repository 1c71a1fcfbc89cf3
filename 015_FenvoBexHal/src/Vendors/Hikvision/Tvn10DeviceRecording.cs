using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn10DeviceRecording : Tvn50DeviceRecording
    {
        private System.ComponentModel.IContainer components = null;

        public Tvn10DeviceRecording()
        {
            InitializeComponent();
        }

        public Tvn10DeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
            // This runs after the base constructor and InitializeComponent, so the base controls
            // exist. The parameterless constructor leaves them visible.
            DisableDeviceControls();
        }

        public Tvn10DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
            // This gives the same result as the single-argument constructor, whatever the mode.
            DisableDeviceControls();
        }

        /// <summary>
        /// Disables UserControl elements not used by TVN-10
        /// Base class retains the same tabpage names, regardless of firmware
        /// </summary>
        protected void DisableDeviceControls()
        {
            // Only visibility changes; the controls themselves stay in the base class.
            labelRedundant.Visible = false;
            checkBoxRedundant.Visible = false;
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

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn10DeviceRecording";
        }
    }
}
