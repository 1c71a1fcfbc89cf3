/*
 * Wraps a TrackBar and a value label so the slider can show one range while callers work in
 * another. TrackbarMinMax sets the shown range and stores the offset between the shown and data
 * minimums. TrackbarValue adds or subtracts that offset on each write or read. The label always
 * shows the slider's shown value, not the data value. TrackbarMinMax should be called before
 * TrackbarValue is used, because the offset is 0 until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Display the data jumping ranged from minimum to maximum.
    /// Use the trackbar.
    /// </summary>
    public class TrackbarCustom : UserControl
    {
        // use trackBarCtrl from minimum value to maximum value.
        // ex) -50 ~ 50
        // user can see data -50 ~ 50 from -50 to 50
        // -50 need to be converted to '0'.
        // that's why _refData was made.
        private int _refData = 0;

        private IContainer components;
        private Label labelValue;
        private TrackBar trackBarCtrl;

        public TrackbarCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the raw slider position, which is in display units rather than data units.
        /// </summary>
        private void trackBarCtrl_Scroll(object sender, EventArgs e)
        {
            labelValue.Text = Convert.ToString(trackBarCtrl.Value);
        }

        /// <summary>
        /// Set TrackbarMinMax of Displaying Data.
        /// </summary>
        public void TrackbarMinMax(int displaymin, int displaymax, int datamin)
        {
            trackBarCtrl.Minimum = displaymin;
            trackBarCtrl.Maximum = displaymax;
            // For example, TrackbarMinMax(-50, 50, 0) gives _refData = -50. A data value of 0 then
            // sits at slider position -50, and data 100 sits at position 50.
            _refData = displaymin - datamin;
        }

        /// <summary>
        /// Set TickFrequency
        /// </summary>
        public void TrackbarFrequency(int jump)
        {
            // TickStyle is None in InitializeComponent, so tick marks are not drawn unless that
            // style is changed.
            trackBarCtrl.TickFrequency = jump;
        }

        public int TrackbarValue
        {
            get
            {
                // Converts display units to data units. For example, slider position 10 with
                // _refData -50 returns 60.
                return trackBarCtrl.Value - _refData;
            }
            set
            {
                // The shifted value must fall within Minimum..Maximum; otherwise TrackBar throws
                // ArgumentOutOfRangeException.
                trackBarCtrl.Value = value+_refData;
                labelValue.Text = Convert.ToString(trackBarCtrl.Value);
            }
        }

        private void TrackbarCustome_SizeChanged(object sender, EventArgs e)
        {
            // Reserves 55 px for the label on the left and a small margin on the right. For
            // example, the default width of 183 gives a slider 128 px wide.
            trackBarCtrl.Size = new Size(this.Size.Width - 55, trackBarCtrl.Size.Height);
        }

        /// <summary>
        /// Disposing resources that are being used.
        /// </summary>
        /// <param name="disposing">true if it is disposing.</param>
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
            this.labelValue = new System.Windows.Forms.Label();
            this.trackBarCtrl = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // labelValue
            // 
            this.labelValue.AutoEllipsis = true;
            this.labelValue.Location = new System.Drawing.Point(3, 0);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(37, 13);
            this.labelValue.TabIndex = 1;
            this.labelValue.Text = "0";
            // 
            // trackBarCtrl
            // 
            this.trackBarCtrl.AutoSize = false;
            this.trackBarCtrl.Location = new System.Drawing.Point(46, 0);
            this.trackBarCtrl.Maximum = 50;
            this.trackBarCtrl.Minimum = -50;
            this.trackBarCtrl.Name = "trackBarCtrl";
            this.trackBarCtrl.Size = new System.Drawing.Size(130, 25);
            this.trackBarCtrl.TabIndex = 2;
            this.trackBarCtrl.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarCtrl.Scroll += new System.EventHandler(this.trackBarCtrl_Scroll);
            // 
            // TrackbarCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackBarCtrl);
            this.Controls.Add(this.labelValue);
            this.Name = "TrackbarCustom";
            this.Size = new System.Drawing.Size(183, 30);
            this.SizeChanged += new System.EventHandler(this.TrackbarCustome_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCtrl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
