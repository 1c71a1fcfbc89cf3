namespace FenvoBex.Hal.Vendors.Visiowave
{
    partial class Tvn40DeviceAlarms
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.labelInput4 = new System.Windows.Forms.Label();
            this.labelInput3 = new System.Windows.Forms.Label();
            this.labelInput2 = new System.Windows.Forms.Label();
            this.labelInput1 = new System.Windows.Forms.Label();
            this.comboBoxAlarmIn4 = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmIn3 = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmIn2 = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmIn1 = new System.Windows.Forms.ComboBox();
            this.labelCameraName4 = new System.Windows.Forms.Label();
            this.labelCameraName3 = new System.Windows.Forms.Label();
            this.labelCameraName2 = new System.Windows.Forms.Label();
            this.labelCameraName1 = new System.Windows.Forms.Label();
            this.groupBoxAlarmInputs = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInput4
            // 
            this.labelInput4.AutoEllipsis = true;
            this.labelInput4.Location = new System.Drawing.Point(21, 148);
            this.labelInput4.Name = "labelInput4";
            this.labelInput4.Size = new System.Drawing.Size(86, 13);
            this.labelInput4.TabIndex = 27;
            this.labelInput4.Text = "Input 4";
            // 
            // labelInput3
            // 
            this.labelInput3.AutoEllipsis = true;
            this.labelInput3.Location = new System.Drawing.Point(21, 110);
            this.labelInput3.Name = "labelInput3";
            this.labelInput3.Size = new System.Drawing.Size(86, 13);
            this.labelInput3.TabIndex = 26;
            this.labelInput3.Text = "Input 3";
            // 
            // labelInput2
            // 
            this.labelInput2.AutoEllipsis = true;
            this.labelInput2.Location = new System.Drawing.Point(20, 72);
            this.labelInput2.Name = "labelInput2";
            this.labelInput2.Size = new System.Drawing.Size(86, 13);
            this.labelInput2.TabIndex = 25;
            this.labelInput2.Text = "Input 2";
            // 
            // labelInput1
            // 
            this.labelInput1.AutoEllipsis = true;
            this.labelInput1.Location = new System.Drawing.Point(20, 33);
            this.labelInput1.Name = "labelInput1";
            this.labelInput1.Size = new System.Drawing.Size(86, 13);
            this.labelInput1.TabIndex = 24;
            this.labelInput1.Text = "Input 1";
            // 
            // comboBoxAlarmIn4
            // 
            this.comboBoxAlarmIn4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmIn4.FormattingEnabled = true;
            this.comboBoxAlarmIn4.Location = new System.Drawing.Point(250, 148);
            this.comboBoxAlarmIn4.Name = "comboBoxAlarmIn4";
            this.comboBoxAlarmIn4.Size = new System.Drawing.Size(154, 21);
            this.comboBoxAlarmIn4.TabIndex = 23;
            this.comboBoxAlarmIn4.Tag = "4";
            this.comboBoxAlarmIn4.SelectedValueChanged += new System.EventHandler(this.ComboBoxAlarms_SelectedValueChanged);
            // 
            // comboBoxAlarmIn3
            // 
            this.comboBoxAlarmIn3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmIn3.FormattingEnabled = true;
            this.comboBoxAlarmIn3.Location = new System.Drawing.Point(250, 106);
            this.comboBoxAlarmIn3.Name = "comboBoxAlarmIn3";
            this.comboBoxAlarmIn3.Size = new System.Drawing.Size(154, 21);
            this.comboBoxAlarmIn3.TabIndex = 22;
            this.comboBoxAlarmIn3.Tag = "3";
            this.comboBoxAlarmIn3.SelectedValueChanged += new System.EventHandler(this.ComboBoxAlarms_SelectedValueChanged);
            // 
            // comboBoxAlarmIn2
            // 
            this.comboBoxAlarmIn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmIn2.FormattingEnabled = true;
            this.comboBoxAlarmIn2.Location = new System.Drawing.Point(250, 68);
            this.comboBoxAlarmIn2.Name = "comboBoxAlarmIn2";
            this.comboBoxAlarmIn2.Size = new System.Drawing.Size(154, 21);
            this.comboBoxAlarmIn2.TabIndex = 21;
            this.comboBoxAlarmIn2.Tag = "2";
            this.comboBoxAlarmIn2.SelectedValueChanged += new System.EventHandler(this.ComboBoxAlarms_SelectedValueChanged);
            // 
            // comboBoxAlarmIn1
            // 
            this.comboBoxAlarmIn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmIn1.FormattingEnabled = true;
            this.comboBoxAlarmIn1.Location = new System.Drawing.Point(250, 30);
            this.comboBoxAlarmIn1.Name = "comboBoxAlarmIn1";
            this.comboBoxAlarmIn1.Size = new System.Drawing.Size(154, 21);
            this.comboBoxAlarmIn1.TabIndex = 20;
            this.comboBoxAlarmIn1.Tag = "1";
            this.comboBoxAlarmIn1.SelectedValueChanged += new System.EventHandler(this.ComboBoxAlarms_SelectedValueChanged);
            // 
            // labelCameraName4
            // 
            this.labelCameraName4.AutoEllipsis = true;
            this.labelCameraName4.Location = new System.Drawing.Point(110, 148);
            this.labelCameraName4.Name = "labelCameraName4";
            this.labelCameraName4.Size = new System.Drawing.Size(133, 13);
            this.labelCameraName4.TabIndex = 19;
            this.labelCameraName4.Text = "Camera Name";
            // 
            // labelCameraName3
            // 
            this.labelCameraName3.AutoEllipsis = true;
            this.labelCameraName3.Location = new System.Drawing.Point(110, 110);
            this.labelCameraName3.Name = "labelCameraName3";
            this.labelCameraName3.Size = new System.Drawing.Size(133, 13);
            this.labelCameraName3.TabIndex = 18;
            this.labelCameraName3.Text = "Camera Name";
            // 
            // labelCameraName2
            // 
            this.labelCameraName2.AutoEllipsis = true;
            this.labelCameraName2.Location = new System.Drawing.Point(109, 72);
            this.labelCameraName2.Name = "labelCameraName2";
            this.labelCameraName2.Size = new System.Drawing.Size(133, 13);
            this.labelCameraName2.TabIndex = 17;
            this.labelCameraName2.Text = "Camera Name";
            // 
            // labelCameraName1
            // 
            this.labelCameraName1.AutoEllipsis = true;
            this.labelCameraName1.Location = new System.Drawing.Point(109, 34);
            this.labelCameraName1.Name = "labelCameraName1";
            this.labelCameraName1.Size = new System.Drawing.Size(133, 13);
            this.labelCameraName1.TabIndex = 16;
            this.labelCameraName1.Text = "Camera Name";
            // 
            // groupBoxAlarmInputs
            // 
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmIn1);
            this.groupBoxAlarmInputs.Controls.Add(this.labelInput4);
            this.groupBoxAlarmInputs.Controls.Add(this.labelCameraName1);
            this.groupBoxAlarmInputs.Controls.Add(this.labelInput3);
            this.groupBoxAlarmInputs.Controls.Add(this.labelCameraName2);
            this.groupBoxAlarmInputs.Controls.Add(this.labelInput2);
            this.groupBoxAlarmInputs.Controls.Add(this.labelCameraName3);
            this.groupBoxAlarmInputs.Controls.Add(this.labelInput1);
            this.groupBoxAlarmInputs.Controls.Add(this.labelCameraName4);
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmIn4);
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmIn2);
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmIn3);
            this.groupBoxAlarmInputs.Location = new System.Drawing.Point(31, 24);
            this.groupBoxAlarmInputs.Name = "groupBoxAlarmInputs";
            this.groupBoxAlarmInputs.Size = new System.Drawing.Size(655, 196);
            this.groupBoxAlarmInputs.TabIndex = 28;
            this.groupBoxAlarmInputs.TabStop = false;
            this.groupBoxAlarmInputs.Text = "Alarm Inputs";
            // 
            // Tvn40DeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxAlarmInputs);
            this.Name = "Tvn40DeviceAlarms";
            this.Size = new System.Drawing.Size(737, 578);
            this.groupBoxAlarmInputs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Label labelInput4;
        private System.Windows.Forms.Label labelInput3;
        private System.Windows.Forms.Label labelInput2;
        private System.Windows.Forms.Label labelInput1;
        private System.Windows.Forms.ComboBox comboBoxAlarmIn4;
        private System.Windows.Forms.ComboBox comboBoxAlarmIn3;
        private System.Windows.Forms.ComboBox comboBoxAlarmIn2;
        private System.Windows.Forms.ComboBox comboBoxAlarmIn1;
        private System.Windows.Forms.Label labelCameraName4;
        private System.Windows.Forms.Label labelCameraName3;
        private System.Windows.Forms.Label labelCameraName2;
        private System.Windows.Forms.Label labelCameraName1;
        private System.Windows.Forms.GroupBox groupBoxAlarmInputs;
    }
}
