/*
 * Shows a two-state indicator, a green or red ball image next to a text label. SetStatusLabel only
 * stores the two captions, and SetStatus records the state and redraws, so captions take effect at
 * the next SetStatus call. Until SetStatus is first called, the control shows the designer's green
 * ball and its initial label text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class StatusRadioButtons : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Starts true, matching the green image assigned in InitializeComponent.
        /// </summary>
        private bool _isgreen = true;

        private PictureBox pictureBox1;
        private Label labelStatus;
        /// <summary>
        /// Both captions start empty, so calling SetStatus before SetStatusLabel shows a blank
        /// label.
        /// </summary>
        private string _greenstring = string.Empty;
        private string _redstring = string.Empty;

        public StatusRadioButtons()
        {
            InitializeComponent();
        }

        public void SetStatus(bool status)
        {
            _isgreen = status;
            UpdateStatus();
        }

        /// <summary>
        /// Does not refresh the display; call SetStatus afterwards to show the new text.
        /// </summary>
        public void SetStatusLabel(string greenstr, string redstr)
        {
            _greenstring = greenstr;
            _redstring = redstr;
        }

        /// <summary>
        /// The true state selects the green caption and image, and the false state selects the red
        /// ones.
        /// </summary>
        private void UpdateStatus()
        {
            if (_isgreen == true)
            {
                labelStatus.Text = _greenstring;
                pictureBox1.Image = Resources.green_ball;
            }
            else
            {
                labelStatus.Text = _redstring;
                pictureBox1.Image = Resources.red_ball;
            }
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FenvoBex.Hal.Properties.Resources.green_ball;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(23, 3);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(116, 13);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "OK";
            // 
            // StatusRadioButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.pictureBox1);
            this.Name = "StatusRadioButtons";
            this.Size = new System.Drawing.Size(142, 22);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
