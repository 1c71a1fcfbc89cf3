using System;
using System.Windows.Forms;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    partial class DateTimePickerControl : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbPlaybackRecording = new System.Windows.Forms.TrackBar();
            this.dtPlaybackTime = new System.Windows.Forms.DateTimePicker();
            this.lbSelect = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlaybackRecording)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(0, 52);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(271, 1);
            this.label2.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(153, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(51, 57);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbPlaybackRecording
            // 
            this.tbPlaybackRecording.Location = new System.Drawing.Point(75, 6);
            this.tbPlaybackRecording.Maximum = 9;
            this.tbPlaybackRecording.Name = "tbPlaybackRecording";
            this.tbPlaybackRecording.Size = new System.Drawing.Size(182, 45);
            this.tbPlaybackRecording.TabIndex = 11;
            this.tbPlaybackRecording.ValueChanged += new System.EventHandler(this.tbPlaybackRecording_ValueChanged);
            this.tbPlaybackRecording.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbPlaybackRecording_KeyUp);
            this.tbPlaybackRecording.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbPlaybackRecording_MouseUp);
            // 
            // dtPlaybackTime
            // 
            this.dtPlaybackTime.Location = new System.Drawing.Point(79, 15);
            this.dtPlaybackTime.Name = "dtPlaybackTime";
            this.dtPlaybackTime.Size = new System.Drawing.Size(178, 22);
            this.dtPlaybackTime.TabIndex = 6;
            // 
            // lbSelect
            // 
            this.lbSelect.AutoSize = true;
            this.lbSelect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lbSelect.Location = new System.Drawing.Point(5, 15);
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.Size = new System.Drawing.Size(38, 15);
            this.lbSelect.TabIndex = 5;
            this.lbSelect.Text = "Select";
            this.lbSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DateTimePickerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbPlaybackRecording);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtPlaybackTime);
            this.Controls.Add(this.lbSelect);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DateTimePickerControl";
            this.Size = new System.Drawing.Size(272, 87);
            this.VisibleChanged += new System.EventHandler(this.DateTimePickerControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tbPlaybackRecording)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtPlaybackTime;
        public System.Windows.Forms.TrackBar tbPlaybackRecording;
        public System.Windows.Forms.Label lbSelect;
  
        private string _currentValue = string.Empty; // backing this.
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Button btnCancel;
        string[] trackValues = new string[] { };
        private System.Windows.Forms.ToolTip tip;
        string timeTrackerText;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DateTimePickerControl()
        {
            InitializeComponent();

            dtPlaybackTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            tip = new ToolTip();
        }
        #endregion
        #region Properties
        public  string CurrentValue
        {
            get
            {
                this.tip.SetToolTip(tbPlaybackRecording, trackValues[this.tbPlaybackRecording.Value]);
                return trackValues[this.tbPlaybackRecording.Value];
            }
            set //Track bar values
            {
                _currentValue = value;             
            }
        }
        public bool playBackFromVisible
        {
            set
            {
                this.dtPlaybackTime.Visible = value;
            }
        }
        public bool setTrackbarVisible {
            set {
                this.tbPlaybackRecording.Visible = value;
            }
        }
        public String setSelectText
        {
            set
            {
                this.lbSelect.Text = value;
            }
        }

        public String setButtonOk
        {
            set
            {
                this.btnOK.Text = value;
            }
        }

        public String setButtonCancel
        {
            set
            {
                this.btnCancel.Text = value;
            }
        }

        public DateTime CurrnntTime
        {
            set {
                this.dtPlaybackTime.Value = value;
            }
        }

        public DateTime SelectedTime
        {
            get
            {
                return this.dtPlaybackTime.Value;
            }
        }

        public string setCustomFormat
        {
            set
            {
                this.dtPlaybackTime.CustomFormat = value;
            }
        }

        public String setTimeTracker
        {
            set {
                this.timeTrackerText = value;
                this.trackValues = this.timeTrackerText.Split(';');
                this.CurrentValue = this.trackValues[0];
            }
        }
        #endregion
        #region Events
        public event System.EventHandler SubmitClick;
        public event System.EventHandler CancelClick;
        #endregion
        #region Methods
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (SubmitClick != null)
                SubmitClick(sender, e);
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (CancelClick != null)
                CancelClick(sender, e);
        }

        private void DateTimePickerControl_VisibleChanged(object sender, EventArgs e) {

            if (this.Visible)
            {
                this.btnOK.Focus();
            }
                       
        }

        private void tbPlaybackRecording_ValueChanged(object sender, EventArgs e) {
            this.tip.SetToolTip(tbPlaybackRecording, trackValues[this.tbPlaybackRecording.Value]);
            this.CurrentValue = trackValues[this.tbPlaybackRecording.Value];
        }

        private void tbPlaybackRecording_MouseUp(object sender, MouseEventArgs e) {
            this.tip.SetToolTip(tbPlaybackRecording, trackValues[this.tbPlaybackRecording.Value]);
            this.CurrentValue = trackValues[this.tbPlaybackRecording.Value];
        }

        private void tbPlaybackRecording_KeyUp(object sender, KeyEventArgs e) {
            this.tip.SetToolTip(tbPlaybackRecording, trackValues[this.tbPlaybackRecording.Value]);
            this.CurrentValue = trackValues[this.tbPlaybackRecording.Value];
        }
        #endregion
    }
}
