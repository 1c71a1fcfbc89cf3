using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Tvr10CamerasTamperingGrid implements the TVR10 Camera tampering grid. It 
    /// allows the user to select an area of an image for tampering for the 
    /// specified camera.
    /// </summary>
    public class Tvr10DeviceCamerasTamperingGrid : HikvisionDeviceCamerasTamperingGrid
    {
        private IContainer components;

        /// <summary>
        /// The base sets up the grid first, then these values replace its geometry. 32 × 22.0 = 704
        /// wide and 24 × 20.0 = 480 high.
        /// </summary>
        public Tvr10DeviceCamerasTamperingGrid(HikvisionDriver driver, int camera, int topLeftX, 
            int topLeftY, int width, int height)
            : base(driver, camera, topLeftX, topLeftY, width, height)
        {
            // TVR10 resolution
            _cellWidth = 22.0;        
            _cellHeight = 20.0;

            _row = 24;
            _col = 32;

            // Changing _row and _col alone does not resize the control, so its Col and Row are set
            // to match.
            _motionGrid.Col = _col;
            _motionGrid.Row = _row;
        }

        #region form override methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize) (this._motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxMotionSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // _motionGrid
            // 
            this._motionGrid.Location = new Point(9, 34);
            // 
            // Tvr10DeviceCamerasTamperingArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 343);
            this.Name = "Tvr10DeviceCamerasTamperingArea";
            this.Text = "Grid Setup";
            ((System.ComponentModel.ISupportInitialize) (this._motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxMotionSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
