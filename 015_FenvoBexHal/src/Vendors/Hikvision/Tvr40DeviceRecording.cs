using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Shows recording configuration for a TVR 40.
    /// </summary>
    public class Tvr40DeviceRecording : DVSRxUDeviceRecording
    {
        /// <summary>
        /// This container is created only in InitializeComponent. Dispose therefore checks it for
        /// null before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Construction and Destruction

        /// <summary>
        /// Hack to keep the designer happy.
        /// </summary>
        public Tvr40DeviceRecording()
        {
            
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Tvr40DeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        /// <summary>
        /// Constructor which also takes the user definition of what should be allowed.
        /// </summary>
        /// <param name="deviceState">The HikvisionStateDevice which stores the configuration information we need.</param>
        /// <param name="mode">What type of UI are we displaying?</param>
        public Tvr40DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {

        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base Dispose always runs, whether or not the container exists, so controls owned
            // by the base class are still released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = @"DVSRxURecordingConfigControl";
        }

        #endregion
    }
}
