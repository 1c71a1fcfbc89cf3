namespace FenvoBex.Hal.Vendors.DynaColor
{
    partial class Tvr30DeviceAlarms
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCamera;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.GroupBox groupBoxAlarmIo;
        private System.Windows.Forms.ComboBox comboBoxAlarmIn;
        private System.Windows.Forms.Label labelAlarmOut;
        private System.Windows.Forms.Label labelAlarmIn;
        private System.Windows.Forms.ComboBox comboBoxAlarmOut;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxCopyAlarmSettings;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBoxCam8;
        private System.Windows.Forms.CheckBox checkBoxCam7;
        private System.Windows.Forms.CheckBox checkBoxCam6;
        private System.Windows.Forms.CheckBox checkBoxCam5;
        private System.Windows.Forms.CheckBox checkBoxCam4;
        private System.Windows.Forms.CheckBox checkBoxCam3;
        private System.Windows.Forms.CheckBox checkBoxCam2;
        private System.Windows.Forms.CheckBox checkBoxCam1;
        protected System.Windows.Forms.Label labelCameraCopyToDescription;
        private System.Windows.Forms.Label labelHorinzontalLine1;
        protected System.Windows.Forms.Label labelCopyTo;
        private System.Windows.Forms.NumericUpDown numericUpDownTriggerPreset;
        private System.Windows.Forms.Label labelAlarmTriggerPreset;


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
            this.components = new System.ComponentModel.Container();
            this.labelCamera = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.groupBoxAlarmIo = new System.Windows.Forms.GroupBox();
            this.numericUpDownTriggerPreset = new System.Windows.Forms.NumericUpDown();
            this.labelAlarmTriggerPreset = new System.Windows.Forms.Label();
            this.comboBoxAlarmOut = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmIn = new System.Windows.Forms.ComboBox();
            this.labelAlarmOut = new System.Windows.Forms.Label();
            this.labelAlarmIn = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxCopyAlarmSettings = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam8 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam7 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam6 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam5 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam4 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam3 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam2 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam1 = new System.Windows.Forms.CheckBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.labelCameraCopyToDescription = new System.Windows.Forms.Label();
            this.labelHorinzontalLine1 = new System.Windows.Forms.Label();
            this.labelCopyTo = new System.Windows.Forms.Label();
            this.groupBoxAlarmIo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerPreset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxCopyAlarmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.Location = new System.Drawing.Point(41, 29);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(131, 13);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "Camera:";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownHeight = 300;
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.IntegralHeight = false;
            this.comboBoxChannel.Location = new System.Drawing.Point(174, 25);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(81, 21);
            this.comboBoxChannel.TabIndex = 0;
            this.comboBoxChannel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxChannel_SelectionChangeCommitted);
            // 
            // groupBoxAlarmIo
            // 
            this.groupBoxAlarmIo.Controls.Add(this.numericUpDownTriggerPreset);
            this.groupBoxAlarmIo.Controls.Add(this.labelAlarmTriggerPreset);
            this.groupBoxAlarmIo.Controls.Add(this.comboBoxAlarmOut);
            this.groupBoxAlarmIo.Controls.Add(this.comboBoxAlarmIn);
            this.groupBoxAlarmIo.Controls.Add(this.comboBoxChannel);
            this.groupBoxAlarmIo.Controls.Add(this.labelAlarmOut);
            this.groupBoxAlarmIo.Controls.Add(this.labelCamera);
            this.groupBoxAlarmIo.Controls.Add(this.labelAlarmIn);
            this.groupBoxAlarmIo.Location = new System.Drawing.Point(176, 28);
            this.groupBoxAlarmIo.Name = "groupBoxAlarmIo";
            this.groupBoxAlarmIo.Size = new System.Drawing.Size(344, 175);
            this.groupBoxAlarmIo.TabIndex = 2;
            this.groupBoxAlarmIo.TabStop = false;
            this.groupBoxAlarmIo.Text = "Alarm Input / Output";
            // 
            // numericUpDownTriggerPreset
            // 
            this.numericUpDownTriggerPreset.Location = new System.Drawing.Point(174, 136);
            this.numericUpDownTriggerPreset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownTriggerPreset.Name = "numericUpDownTriggerPreset";
            this.numericUpDownTriggerPreset.Size = new System.Drawing.Size(81, 20);
            this.numericUpDownTriggerPreset.TabIndex = 9;
            // 
            // labelAlarmTriggerPreset
            // 
            this.labelAlarmTriggerPreset.AutoEllipsis = true;
            this.labelAlarmTriggerPreset.Location = new System.Drawing.Point(41, 140);
            this.labelAlarmTriggerPreset.Name = "labelAlarmTriggerPreset";
            this.labelAlarmTriggerPreset.Size = new System.Drawing.Size(131, 13);
            this.labelAlarmTriggerPreset.TabIndex = 8;
            this.labelAlarmTriggerPreset.Text = "Event Trigger Preset:";
            // 
            // comboBoxAlarmOut
            // 
            this.comboBoxAlarmOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmOut.FormattingEnabled = true;
            this.comboBoxAlarmOut.Location = new System.Drawing.Point(174, 99);
            this.comboBoxAlarmOut.Name = "comboBoxAlarmOut";
            this.comboBoxAlarmOut.Size = new System.Drawing.Size(81, 21);
            this.comboBoxAlarmOut.TabIndex = 2;
            // 
            // comboBoxAlarmIn
            // 
            this.comboBoxAlarmIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmIn.FormattingEnabled = true;
            this.comboBoxAlarmIn.Location = new System.Drawing.Point(174, 62);
            this.comboBoxAlarmIn.Name = "comboBoxAlarmIn";
            this.comboBoxAlarmIn.Size = new System.Drawing.Size(81, 21);
            this.comboBoxAlarmIn.TabIndex = 1;
            // 
            // labelAlarmOut
            // 
            this.labelAlarmOut.AutoEllipsis = true;
            this.labelAlarmOut.Location = new System.Drawing.Point(41, 103);
            this.labelAlarmOut.Name = "labelAlarmOut";
            this.labelAlarmOut.Size = new System.Drawing.Size(131, 13);
            this.labelAlarmOut.TabIndex = 7;
            this.labelAlarmOut.Text = "Alarm Out:";
            // 
            // labelAlarmIn
            // 
            this.labelAlarmIn.AutoEllipsis = true;
            this.labelAlarmIn.Location = new System.Drawing.Point(41, 66);
            this.labelAlarmIn.Name = "labelAlarmIn";
            this.labelAlarmIn.Size = new System.Drawing.Size(131, 13);
            this.labelAlarmIn.TabIndex = 6;
            this.labelAlarmIn.Text = "Alarm In:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxCopyAlarmSettings
            // 
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox1);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox2);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox3);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox4);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox5);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox6);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox7);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBox8);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam8);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam7);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam6);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam5);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam4);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam3);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam2);
            this.groupBoxCopyAlarmSettings.Controls.Add(this.checkBoxCam1);
            this.groupBoxCopyAlarmSettings.Location = new System.Drawing.Point(176, 267);
            this.groupBoxCopyAlarmSettings.Name = "groupBoxCopyAlarmSettings";
            this.groupBoxCopyAlarmSettings.Size = new System.Drawing.Size(344, 65);
            this.groupBoxCopyAlarmSettings.TabIndex = 8;
            this.groupBoxCopyAlarmSettings.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(294, 37);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(38, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "16";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(254, 37);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(38, 17);
            this.checkBox2.TabIndex = 14;
            this.checkBox2.Text = "15";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(214, 37);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(38, 17);
            this.checkBox3.TabIndex = 13;
            this.checkBox3.Text = "14";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(174, 37);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(38, 17);
            this.checkBox4.TabIndex = 12;
            this.checkBox4.Text = "13";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(134, 37);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(38, 17);
            this.checkBox5.TabIndex = 11;
            this.checkBox5.Text = "12";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(94, 37);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(38, 17);
            this.checkBox6.TabIndex = 10;
            this.checkBox6.Text = "11";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(54, 37);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(38, 17);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.Text = "10";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(14, 37);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(32, 17);
            this.checkBox8.TabIndex = 8;
            this.checkBox8.Text = "9";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam8
            // 
            this.checkBoxCam8.AutoSize = true;
            this.checkBoxCam8.Location = new System.Drawing.Point(294, 15);
            this.checkBoxCam8.Name = "checkBoxCam8";
            this.checkBoxCam8.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam8.TabIndex = 7;
            this.checkBoxCam8.Text = "8";
            this.checkBoxCam8.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam7
            // 
            this.checkBoxCam7.AutoSize = true;
            this.checkBoxCam7.Location = new System.Drawing.Point(254, 15);
            this.checkBoxCam7.Name = "checkBoxCam7";
            this.checkBoxCam7.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam7.TabIndex = 6;
            this.checkBoxCam7.Text = "7";
            this.checkBoxCam7.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam6
            // 
            this.checkBoxCam6.AutoSize = true;
            this.checkBoxCam6.Location = new System.Drawing.Point(214, 15);
            this.checkBoxCam6.Name = "checkBoxCam6";
            this.checkBoxCam6.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam6.TabIndex = 5;
            this.checkBoxCam6.Text = "6";
            this.checkBoxCam6.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam5
            // 
            this.checkBoxCam5.AutoSize = true;
            this.checkBoxCam5.Location = new System.Drawing.Point(174, 15);
            this.checkBoxCam5.Name = "checkBoxCam5";
            this.checkBoxCam5.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam5.TabIndex = 4;
            this.checkBoxCam5.Text = "5";
            this.checkBoxCam5.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam4
            // 
            this.checkBoxCam4.AutoSize = true;
            this.checkBoxCam4.Location = new System.Drawing.Point(134, 15);
            this.checkBoxCam4.Name = "checkBoxCam4";
            this.checkBoxCam4.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam4.TabIndex = 3;
            this.checkBoxCam4.Text = "4";
            this.checkBoxCam4.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam3
            // 
            this.checkBoxCam3.AutoSize = true;
            this.checkBoxCam3.Location = new System.Drawing.Point(94, 15);
            this.checkBoxCam3.Name = "checkBoxCam3";
            this.checkBoxCam3.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam3.TabIndex = 2;
            this.checkBoxCam3.Text = "3";
            this.checkBoxCam3.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam2
            // 
            this.checkBoxCam2.AutoSize = true;
            this.checkBoxCam2.Location = new System.Drawing.Point(54, 15);
            this.checkBoxCam2.Name = "checkBoxCam2";
            this.checkBoxCam2.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam2.TabIndex = 1;
            this.checkBoxCam2.Text = "2";
            this.checkBoxCam2.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam1
            // 
            this.checkBoxCam1.AutoSize = true;
            this.checkBoxCam1.Location = new System.Drawing.Point(14, 15);
            this.checkBoxCam1.Name = "checkBoxCam1";
            this.checkBoxCam1.Size = new System.Drawing.Size(32, 17);
            this.checkBoxCam1.TabIndex = 0;
            this.checkBoxCam1.Text = "1";
            this.checkBoxCam1.UseVisualStyleBackColor = true;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(541, 287);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(83, 23);
            this.buttonCopy.TabIndex = 16;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // labelCameraCopyToDescription
            // 
            this.labelCameraCopyToDescription.AutoSize = true;
            this.labelCameraCopyToDescription.Location = new System.Drawing.Point(40, 236);
            this.labelCameraCopyToDescription.Name = "labelCameraCopyToDescription";
            this.labelCameraCopyToDescription.Size = new System.Drawing.Size(184, 13);
            this.labelCameraCopyToDescription.TabIndex = 93;
            this.labelCameraCopyToDescription.Text = "Copy these settings to other cameras.";
            // 
            // labelHorinzontalLine1
            // 
            this.labelHorinzontalLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHorinzontalLine1.Location = new System.Drawing.Point(43, 223);
            this.labelHorinzontalLine1.Name = "labelHorinzontalLine1";
            this.labelHorinzontalLine1.Size = new System.Drawing.Size(649, 1);
            this.labelHorinzontalLine1.TabIndex = 92;
            // 
            // labelCopyTo
            // 
            this.labelCopyTo.AutoEllipsis = true;
            this.labelCopyTo.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyTo.Location = new System.Drawing.Point(97, 282);
            this.labelCopyTo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCopyTo.Name = "labelCopyTo";
            this.labelCopyTo.Size = new System.Drawing.Size(74, 13);
            this.labelCopyTo.TabIndex = 91;
            this.labelCopyTo.Text = "Copy to:";
            // 
            // Tvr30DeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelCameraCopyToDescription);
            this.Controls.Add(this.labelHorinzontalLine1);
            this.Controls.Add(this.labelCopyTo);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.groupBoxCopyAlarmSettings);
            this.Controls.Add(this.groupBoxAlarmIo);
            this.Name = "Tvr30DeviceAlarms";
            this.Size = new System.Drawing.Size(730, 550);
            this.Tag = "Alarms";
            this.Load += new System.EventHandler(this.AlarmsConfigControl_Load);
            this.groupBoxAlarmIo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerPreset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxCopyAlarmSettings.ResumeLayout(false);
            this.groupBoxCopyAlarmSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
