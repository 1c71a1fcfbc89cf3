namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class FormSvrCameraBrightnessChangeGrid : System.Windows.Forms.Form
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.comboBoxAlarm = new System.Windows.Forms.ComboBox();
            this.comboBoxRecording = new System.Windows.Forms.ComboBox();
            this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelRecording = new System.Windows.Forms.Label();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelDirection = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this._motionGrid = new FenvoBex.Hal.Vendors.Elrevex.SvrMotionGridControl(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(158, 495);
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
            this.buttonCancel.Location = new System.Drawing.Point(239, 495);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelMotionSensitivity
            // 
            this.labelMotionSensitivity.AutoEllipsis = true;
            this.labelMotionSensitivity.Location = new System.Drawing.Point(22, 459);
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
            this.comboBoxMotionSensitivity.Location = new System.Drawing.Point(133, 456);
            this.comboBoxMotionSensitivity.Name = "comboBoxMotionSensitivity";
            this.comboBoxMotionSensitivity.Size = new System.Drawing.Size(67, 21);
            this.comboBoxMotionSensitivity.TabIndex = 12;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMessage.Location = new System.Drawing.Point(14, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(317, 13);
            this.labelMessage.TabIndex = 18;
            this.labelMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // comboBoxAlarm
            // 
            this.comboBoxAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarm.FormattingEnabled = true;
            this.comboBoxAlarm.Location = new System.Drawing.Point(133, 361);
            this.comboBoxAlarm.Name = "comboBoxAlarm";
            this.comboBoxAlarm.Size = new System.Drawing.Size(130, 21);
            this.comboBoxAlarm.TabIndex = 33;
            // 
            // comboBoxRecording
            // 
            this.comboBoxRecording.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecording.FormattingEnabled = true;
            this.comboBoxRecording.Location = new System.Drawing.Point(133, 329);
            this.comboBoxRecording.Name = "comboBoxRecording";
            this.comboBoxRecording.Size = new System.Drawing.Size(130, 21);
            this.comboBoxRecording.TabIndex = 32;
            // 
            // comboBoxSchedule
            // 
            this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedule.FormattingEnabled = true;
            this.comboBoxSchedule.Location = new System.Drawing.Point(134, 296);
            this.comboBoxSchedule.Name = "comboBoxSchedule";
            this.comboBoxSchedule.Size = new System.Drawing.Size(129, 21);
            this.comboBoxSchedule.TabIndex = 31;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(134, 266);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(129, 20);
            this.textBoxTitle.TabIndex = 30;
            // 
            // labelAlarm
            // 
            this.labelAlarm.Location = new System.Drawing.Point(22, 364);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(108, 14);
            this.labelAlarm.TabIndex = 29;
            this.labelAlarm.Text = "Alarm:";
            this.labelAlarm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRecording
            // 
            this.labelRecording.Location = new System.Drawing.Point(22, 332);
            this.labelRecording.Name = "labelRecording";
            this.labelRecording.Size = new System.Drawing.Size(108, 15);
            this.labelRecording.TabIndex = 28;
            this.labelRecording.Text = "Recording:";
            this.labelRecording.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSchedule
            // 
            this.labelSchedule.Location = new System.Drawing.Point(22, 299);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(108, 15);
            this.labelSchedule.TabIndex = 27;
            this.labelSchedule.Text = "Schedule:";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(22, 268);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(108, 14);
            this.labelTitle.TabIndex = 26;
            this.labelTitle.Text = "Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDirection
            // 
            this.labelDirection.Location = new System.Drawing.Point(22, 396);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(108, 15);
            this.labelDirection.TabIndex = 34;
            this.labelDirection.Text = "Direction";
            this.labelDirection.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDuration
            // 
            this.labelDuration.Location = new System.Drawing.Point(22, 428);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(108, 13);
            this.labelDuration.TabIndex = 35;
            this.labelDuration.Text = "Duration:";
            this.labelDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            this.comboBoxDirection.Location = new System.Drawing.Point(133, 393);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(130, 21);
            this.comboBoxDirection.TabIndex = 36;
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Location = new System.Drawing.Point(134, 426);
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownDuration.TabIndex = 37;
            // 
            // _motionGrid
            // 
            this._motionGrid.BackColor = System.Drawing.Color.Black;
            this._motionGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._motionGrid.Col = 15;
            this._motionGrid.Location = new System.Drawing.Point(6, 25);
            this._motionGrid.MultiSelect = true;
            this._motionGrid.Name = "_motionGrid";
            this._motionGrid.Row = 15;
            this._motionGrid.ShowGrid = true;
            this._motionGrid.Size = new System.Drawing.Size(330, 225);
            this._motionGrid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._motionGrid.TabIndex = 17;
            this._motionGrid.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormSvrCameraBrightnessChangeGrid
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 529);
            this.Controls.Add(this.numericUpDownDuration);
            this.Controls.Add(this.comboBoxDirection);
            this.Controls.Add(this.labelDuration);
            this.Controls.Add(this.labelDirection);
            this.Controls.Add(this.comboBoxAlarm);
            this.Controls.Add(this.comboBoxRecording);
            this.Controls.Add(this.comboBoxSchedule);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelAlarm);
            this.Controls.Add(this.labelRecording);
            this.Controls.Add(this.labelSchedule);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this._motionGrid);
            this.Controls.Add(this.comboBoxMotionSensitivity);
            this.Controls.Add(this.labelMotionSensitivity);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSvrCameraBrightnessChangeGrid";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Brightness Change Setup";
            this.Load += new System.EventHandler(this.FormSvrCameraBrightnessChangeGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Label labelMotionSensitivity;
        protected System.Windows.Forms.ComboBox comboBoxMotionSensitivity;
        private SvrMotionGridControl _motionGrid;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.ComboBox comboBoxAlarm;
        private System.Windows.Forms.ComboBox comboBoxRecording;
        private System.Windows.Forms.ComboBox comboBoxSchedule;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.Label labelRecording;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.Label labelDuration;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private System.Windows.Forms.NumericUpDown numericUpDownDuration;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
