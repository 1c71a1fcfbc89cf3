/*
 * Shows a 22-by-15 motion grid and a sensitivity drop-down for one camera of a TVR10 recorder,
 * built on the shared Hikvision grid form. LoadData copies the stored scope bytes and the
 * sensitivity into the controls. SaveData copies the edited grid back into _motionScope and reads
 * the chosen sensitivity. Both depend on PopulateDstDropDowns having already bound the drop-down
 * to integer keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceCamerasMotionGrid : HikvisionDeviceCamerasMotionGrid
    {
        public Tvr10DeviceCamerasMotionGrid(HikvisionDriver driver, int camera, byte[] motionScope, int motionSensitivity)
            : base(driver, camera, motionScope, motionSensitivity)
        {
            // 22 columns by 15 rows gives 330 cells, which is the buffer length LoadData builds,
            // so the grid size and that buffer must change together.
            _col = Convert.ToInt16(22);
            _row = Convert.ToInt16(15);
        }

        protected override void LoadData()
        {
            _motionGrid.Row = _row;
            _motionGrid.Col = _col;

            //pad the motion scope to a length of (row*col) "0"s
            byte[] bytes = new byte[330];
            for (int i = 0; i < bytes.Length; i++)
            {
                // A shorter stored scope leaves the remaining cells at zero, and a longer one is
                // cut off at 330.
                if (i >= _motionScope.Length) break;
                bytes[i] = _motionScope[i];
            }
            _motionGrid.SetMotionScope(bytes);

            comboBoxMotionSensitivity.SelectedValue = _motionSensitivity;
        }

        protected override void SaveData()
        {
            byte[] currentMotionScope = _motionGrid.GetMotionScope();
            for (int i = 0; i < currentMotionScope.Length; i++)
            {
                // Only the overlap is copied, in place: a 330-cell grid copied into a 300-byte
                // scope updates entries 0 to 299 and drops the rest.
                if (i >= _motionScope.Length) break;
                _motionScope[i] = currentMotionScope[i];
            }

            _motionSensitivity = (int)comboBoxMotionSensitivity.SelectedValue;
        }

        #region InitializeComponents

        private System.ComponentModel.IContainer components = null;
        
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMotionSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // _motionGrid
            // 
            this._motionGrid.Location = new System.Drawing.Point(9, 34);
            // 
            // DeviceCamerasMotionGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(343, 343);
            this.Name = "Tvr10DeviceCamerasMotionArea";
            this.Text = "Grid Setup";
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMotionSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
      
        protected override void PopulateDstDropDowns()
        {
            Dictionary<int, string> sensitivityMap = new Dictionary<int, string>();
            // Key 255 is displayed as "Off", and SaveData casts whichever key is selected to int.
            sensitivityMap.Add(255, "Off");
            sensitivityMap.Add(0, "0");
            sensitivityMap.Add(1, "1");
            sensitivityMap.Add(2, "2");
            sensitivityMap.Add(3, "3");
            sensitivityMap.Add(4, "4");
            sensitivityMap.Add(5, "5");
            comboBoxMotionSensitivity.DataSource = new BindingSource(sensitivityMap, null);
            comboBoxMotionSensitivity.DisplayMember = "value";
            comboBoxMotionSensitivity.ValueMember = "key";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
