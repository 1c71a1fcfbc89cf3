namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class FormSvrCameraRegionOfInterest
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelMotionSensitivity = new System.Windows.Forms.Label();
            this.comboBoxMotionSensitivity = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarm = new System.Windows.Forms.ComboBox();
            this.comboBoxRecording = new System.Windows.Forms.ComboBox();
            this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelRecording = new System.Windows.Forms.Label();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.labelDirection = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.motionGrid = new FenvoBex.Hal.Vendors.Elrevex.SvrCameraMotionGridControl(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelMessage = new System.Windows.Forms.Label();
            this.timerLoadImage = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(158, 464);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 13;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCancel.Location = new System.Drawing.Point(239, 464);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelMotionSensitivity
            // 
            this.labelMotionSensitivity.AutoEllipsis = true;
            this.labelMotionSensitivity.Location = new System.Drawing.Point(22, 372);
            this.labelMotionSensitivity.Name = "labelMotionSensitivity";
            this.labelMotionSensitivity.Size = new System.Drawing.Size(108, 13);
            this.labelMotionSensitivity.TabIndex = 16;
            this.labelMotionSensitivity.Text = "Motion Sensitivity:";            
            this.labelMotionSensitivity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxMotionSensitivity
            // 
            this.comboBoxMotionSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMotionSensitivity.FormattingEnabled = true;
            this.comboBoxMotionSensitivity.Location = new System.Drawing.Point(133, 369);
            this.comboBoxMotionSensitivity.Name = "comboBoxMotionSensitivity";
            this.comboBoxMotionSensitivity.Size = new System.Drawing.Size(67, 21);
            this.comboBoxMotionSensitivity.TabIndex = 12;
            // 
            // comboBoxAlarm
            // 
            this.comboBoxAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarm.FormattingEnabled = true;
            this.comboBoxAlarm.Location = new System.Drawing.Point(133, 338);
            this.comboBoxAlarm.Name = "comboBoxAlarm";
            this.comboBoxAlarm.Size = new System.Drawing.Size(130, 21);
            this.comboBoxAlarm.TabIndex = 33;

            // 
            // comboBoxRecording
            // 
            this.comboBoxRecording.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecording.FormattingEnabled = true;
            this.comboBoxRecording.Location = new System.Drawing.Point(133, 307);
            this.comboBoxRecording.Name = "comboBoxRecording";
            this.comboBoxRecording.Size = new System.Drawing.Size(130, 21);
            this.comboBoxRecording.TabIndex = 32;

            // 
            // comboBoxSchedule
            // 
            this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedule.FormattingEnabled = true;
            this.comboBoxSchedule.Location = new System.Drawing.Point(134, 276);
            this.comboBoxSchedule.Name = "comboBoxSchedule";
            this.comboBoxSchedule.Size = new System.Drawing.Size(129, 21);
            this.comboBoxSchedule.TabIndex = 31;

            // 
            // labelAlarm
            // 
            this.labelAlarm.Location = new System.Drawing.Point(22, 341);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(108, 14);
            this.labelAlarm.TabIndex = 29;
            this.labelAlarm.Text = "Alarm:";
            this.labelAlarm.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // labelRecording
            // 
            this.labelRecording.Location = new System.Drawing.Point(22, 309);
            this.labelRecording.Name = "labelRecording";
            this.labelRecording.Size = new System.Drawing.Size(108, 15);
            this.labelRecording.TabIndex = 28;
            this.labelRecording.Text = "Recording:";
            this.labelRecording.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // labelSchedule
            // 
            this.labelSchedule.Location = new System.Drawing.Point(22, 279);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(108, 15);
            this.labelSchedule.TabIndex = 27;
            this.labelSchedule.Text = "Schedule:";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // labelDirection
            // 
            this.labelDirection.Location = new System.Drawing.Point(22, 403);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(108, 15);
            this.labelDirection.TabIndex = 34;
            this.labelDirection.Text = "Direction:";
            this.labelDirection.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDirection.Visible = false;

            // 
            // labelDuration
            // 
            this.labelDuration.Location = new System.Drawing.Point(22, 434);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(108, 13);
            this.labelDuration.TabIndex = 35;
            this.labelDuration.Text = "Duration:";
            this.labelDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDuration.Visible = false;

            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            this.comboBoxDirection.Location = new System.Drawing.Point(133, 400);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(130, 21);
            this.comboBoxDirection.TabIndex = 36;
            this.comboBoxDirection.Visible = false;

            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Location = new System.Drawing.Point(134, 431);
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownDuration.TabIndex = 37;
            this.numericUpDownDuration.Visible = false;

            
            // 
            // motionGrid
            // 
            this.motionGrid.BackColor = System.Drawing.Color.Black;
            this.motionGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.motionGrid.Col = 15;
            this.motionGrid.Location = new System.Drawing.Point(6, 25);
            this.motionGrid.MultiSelect = true;
            this.motionGrid.Name = "motionGrid";
            this.motionGrid.Row = 15;
            this.motionGrid.ShowGrid = true;
            this.motionGrid.Size = new System.Drawing.Size(330, 225);
            this.motionGrid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.motionGrid.TabIndex = 17;
            this.motionGrid.TabStop = false;
            this.motionGrid.UseZoneRects = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Teal;
            this.labelMessage.Location = new System.Drawing.Point(3, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(317, 13);
            this.labelMessage.TabIndex = 38;
            this.labelMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // timerLoadImage
            // 
            this.timerLoadImage.Tick += new System.EventHandler(this.timerLoadImage_Tick);
            // 
            // FormSvrCameraRegionOfInterest
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 503);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.numericUpDownDuration);
            this.Controls.Add(this.comboBoxDirection);
            this.Controls.Add(this.labelDuration);
            this.Controls.Add(this.labelDirection);
            this.Controls.Add(this.comboBoxAlarm);
            this.Controls.Add(this.comboBoxRecording);
            this.Controls.Add(this.comboBoxSchedule);
            this.Controls.Add(this.labelAlarm);
            this.Controls.Add(this.labelRecording);
            this.Controls.Add(this.labelSchedule);
            this.Controls.Add(this.motionGrid);
            this.Controls.Add(this.comboBoxMotionSensitivity);
            this.Controls.Add(this.labelMotionSensitivity);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSvrCameraRegionOfInterest";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Region of Interest";
            this.Load += new System.EventHandler(this.FormRegionOfInterest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Label labelMotionSensitivity;
        protected System.Windows.Forms.ComboBox comboBoxMotionSensitivity;
        private SvrCameraMotionGridControl motionGrid;
        private System.Windows.Forms.ComboBox comboBoxAlarm;
        private System.Windows.Forms.ComboBox comboBoxRecording;
        private System.Windows.Forms.ComboBox comboBoxSchedule;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.Label labelRecording;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.Label labelDuration;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private System.Windows.Forms.NumericUpDown numericUpDownDuration;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Timer timerLoadImage;

    }
}
