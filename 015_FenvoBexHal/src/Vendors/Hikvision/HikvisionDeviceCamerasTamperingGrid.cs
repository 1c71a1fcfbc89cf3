/*
 * Reuses the motion grid dialog to edit one rectangular tampering area given in pixels. LoadData
 * turns the pixel rectangle into grid cells and marks them. SaveData turns the single selected
 * cell rectangle back into pixels and a sensitivity of 1 to 3, which the caller reads through the
 * short-typed properties. The target size input is hidden, and the cell height depends on whether
 * the camera is an encoder camera. The inherited Load still fetches the snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceCamerasTamperingGrid : HikvisionDeviceCamerasMotionGrid
    {
        /// <summary>
        /// Pixels per grid cell. The height becomes 39 for encoder cameras.
        /// </summary>
        protected double _cellWidth = 32.0;
        protected double _cellHeight = 32.0;
        protected int _topLeftX;
        protected int _topLeftY;
        protected double _hideAlarmWidth;
        protected double _hideAlarmHeight;
        private readonly IContainer components = null;

        public HikvisionDeviceCamerasTamperingGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor has already bound the Low/Medium/High list, because
        /// PopulateDstDropDowns is virtual and the override below is called.
        /// </summary>
        public HikvisionDeviceCamerasTamperingGrid(HikvisionDriver driver, int camera, int topLeftX, int topLeftY, int width, int height)
            : base(driver, camera)
        {
            // Single selection, so GetSelectedRect describes exactly one area.
            _motionGrid.MultiSelect = false;
            _topLeftX = topLeftX;
            _topLeftY = topLeftY;
            _hideAlarmWidth = width;
            _hideAlarmHeight = height;
            _row = 15;
            _col = 22;
            _motionGrid.Col = _col;
            _motionGrid.Row = _row;

            label_TargetSize.Visible = false;
            numericUpDown_TargetSize.Visible = false;

            // The camera number must match a camera's Slot, because FindCamera returns null when
            // none matches.
            if (FindCamera(camera).IsEncoderCamera)
            {
                _cellHeight = 39.0;
            }
        }

        /// <summary>
        /// Linear search over the driver's cameras. The first camera whose Slot equals number is
        /// returned.
        /// </summary>
        private Camera FindCamera(int number)
        {
            foreach (Camera camera in _hikvisionDriver.Cameras)
            {
                if (camera.Slot == number)
                {
                    return camera;
                }
            }
            return null;
        }

        protected override void LoadData()
        {
            var masks = new byte[_row*_col];

            // The start is rounded down to a cell and the size up. For example, X 40 gives column
            // floor(40/32) = 1 and width 70 gives 3 cells. Start plus span must stay within 15 rows and 22 columns, or
            // the index leaves masks.
            var column = (int) Math.Floor(_topLeftX/_cellWidth);
            // Example for an encoder camera: Y 100 and height 50 give row floor(100/39) = 2 and
            // ceil(50/39) = 2 rows.
            var row = (int) Math.Floor(_topLeftY/_cellHeight);
            int startColumn = Convert.ToInt32(column);
            int startRow = Convert.ToInt32(row);

            double vSpan = Math.Ceiling(_hideAlarmHeight/_cellHeight);
            double hSpan = Math.Ceiling(_hideAlarmWidth/_cellWidth);

            for (int i = 0; i < vSpan; i++)
            {
                for (int j = 0; j < hSpan; j++)
                {
                    masks[(startRow + i)*_col + (startColumn + j)] = 0x01;
                }
            }

            _motionGrid.SetMotionScope(masks);

            labelSensitivity.Visible = _supportSensitivity;
            comboBoxMotionSensitivity.Visible = _supportSensitivity;
            // A negative stored sensitivity selects Low.
            comboBoxMotionSensitivity.SelectedValue = (_motionSensitivity >= 0) ? _motionSensitivity : 0;
        }

        /// <summary>
        /// The pixel values are narrowed to short for the caller.
        /// </summary>
        public short TopLeftX
        {
            get { return (short) _topLeftX; }
        }

        public short TopLeftY
        {
            get { return (short) _topLeftY; }
                
        }

        public short HideAlarmWidth
        {
            get { return (short) _hideAlarmWidth; }
        }

        public short HideAlarmHeight
        {
            get { return (short) _hideAlarmHeight; }
        }

        /// <summary>
        /// Cells are converted back to pixels by multiplication, so a loaded X 40 and width 70 come
        /// back as X 32 and width 96. The area snaps outward to whole cells.
        /// </summary>
        protected override void SaveData()
        {
            Rectangle rect = _motionGrid.GetSelectedRect();
            _topLeftX = (short) (rect.X*_cellWidth);
            _topLeftY = (short) (rect.Y*_cellHeight);
            _hideAlarmWidth = (short) (rect.Width*_cellWidth);
            _hideAlarmHeight = (short) (rect.Height*_cellHeight);
            // List keys 0 to 2 are stored as 1 to 3.
            _motionSensitivity = (int) comboBoxMotionSensitivity.SelectedValue + 1;
        }

        protected override void PopulateDstDropDowns()
        {
            var d = new Dictionary<int, string>
                    {
                        {0, "Low"},
                        {1, "Medium"},
                        {2, "High"},
                    };
            ConfigUtilities.BindComboBoxWithValues(comboBoxMotionSensitivity, d);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_motionGrid.BackgroundImage != null)
            {
                _motionGrid.BackgroundImage.Dispose();
                _motionGrid.BackgroundImage = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(_motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxMotionSensitivity)).BeginInit();
            SuspendLayout();
            // 
            // _motionGrid
            // 
            _motionGrid.Location = new System.Drawing.Point(9, 34);
            // 
            // HikvisionDeviceCamerasTamperingArea
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(343, 343);
            Name = "HikvisionDeviceCamerasTamperingArea";
            Text = "Grid Setup";
            ((System.ComponentModel.ISupportInitialize)(_motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxMotionSensitivity)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
