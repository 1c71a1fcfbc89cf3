using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Shows camera configuration for a DVSRxU. Based on the structure
    /// from FenvoBex.Hal.TestConsole.
    /// </summary>
    public class Tvr40DeviceCameras : DVSRxUDeviceCameras
    {
        #region Private members

        private const int IP_OFFSET = 32;

        /// <summary>
        /// Set the max number of analog cameras in this device.
        /// </summary>
        protected const int MAX_ANALOG = 16;

        private System.ComponentModel.IContainer components;

        #endregion Private members

        /// <summary>
        /// Instantiates a new UI instance.
        /// </summary>
        public Tvr40DeviceCameras()
        {
            // This runs after the base constructor, so it adjusts controls the base class has
            // already created, such as the PTZ and video group boxes.
            InitializeComponent();
        }

        /// <summary>
        /// Instantiates a new UI instance.
        /// </summary>
        /// <param name="deviceState">
        /// The initial device state for this view.
        /// </param>
        /// <param name="mode">
        /// The initial mode of this view.
        /// </param>
        public Tvr40DeviceCameras(
            HikvisionStateDevice deviceState,
            ConfigMode mode)
            : base(deviceState, mode)
        {
            // This also runs after the base constructor has taken the device state and mode, so
            // the base controls exist before their layout is changed here.
            InitializeComponent();
        }

        /// <summary>
        /// Shows the unique motion regions for each camera instead of a generic
        /// square
        /// </summary>
        protected override void ShowMotionArea()
        {
            HikvisionDeviceCamerasMotionGrid dlg =
                new HikvisionDeviceCamerasMotionGrid(
                _deviceState.DeviceDriver,
                _currentCameraState.CameraIndex,
                _currentCameraState.MotionScope,
                _currentCameraState.MotionDetectionSensitivity.Value);
            // Only format value 2 maps to PAL. Every other value, including zero, is treated as
            // NTSC.
            dlg.VideoFormat =
                (_currentCameraState.VideoFormat == 2 ?
                VideoStandard.Pal : VideoStandard.Ntsc);

            this.Cursor = Cursors.WaitCursor;

            dlg.SupportTargetSize = true;
            dlg.MotionTargetSize = _currentCameraState.MotionDetectionTargetSize.Value;

            // Values are copied back only on OK. Cancel or closing the dialog leaves the camera
            // state unchanged.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // User click OK, copy info back to current camera state.
                _currentCameraState.MotionScope = dlg.MotionScope;
                _currentCameraState.MotionDetectionSensitivity = dlg.MotionSensitivity;
                _currentCameraState.MotionDetectionTargetSize = dlg.MotionTargetSize;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on both the OK and the cancel path.
            dlg.Dispose();
            dlg = null;
            this.Cursor = Cursors.Default;
        }

        #region Component Designer generated code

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPtz.SuspendLayout();
            this.groupBox_AdjustVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // DVSRxUDeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr60DeviceCameras";
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            this.groupBox_AdjustVideo.ResumeLayout(false);
            this.groupBox_AdjustVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
