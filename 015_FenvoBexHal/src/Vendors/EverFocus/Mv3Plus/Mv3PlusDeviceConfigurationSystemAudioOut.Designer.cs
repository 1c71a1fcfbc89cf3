namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    partial class Mv3PlusDeviceConfigurationSystemAudioOut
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
            this.groupBoxAudioOutput = new System.Windows.Forms.GroupBox();
            this.radioButtonCamera10 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera09 = new System.Windows.Forms.RadioButton();
            this.radioButtonOutputChannel01 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera08 = new System.Windows.Forms.RadioButton();
            this.radioButtonOutputChannel02 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera07 = new System.Windows.Forms.RadioButton();
            this.checkBoxAudioOutputEnable = new System.Windows.Forms.CheckBox();
            this.radioButtonCamera06 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera05 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera01 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera02 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera04 = new System.Windows.Forms.RadioButton();
            this.radioButtonCamera03 = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxAudioOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAudioOutput
            // 
            this.groupBoxAudioOutput.AutoSize = true;
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera10);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera09);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonOutputChannel01);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera08);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonOutputChannel02);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera07);
            this.groupBoxAudioOutput.Controls.Add(this.checkBoxAudioOutputEnable);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera06);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera05);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera01);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera02);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera04);
            this.groupBoxAudioOutput.Controls.Add(this.radioButtonCamera03);
            this.groupBoxAudioOutput.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAudioOutput.Name = "groupBoxAudioOutput";
            this.groupBoxAudioOutput.Size = new System.Drawing.Size(366, 202);
            this.groupBoxAudioOutput.TabIndex = 2;
            this.groupBoxAudioOutput.TabStop = false;
            this.groupBoxAudioOutput.Text = "Audio Output";
            // 
            // radioButtonCamera10
            // 
            this.radioButtonCamera10.AutoSize = true;
            this.radioButtonCamera10.Location = new System.Drawing.Point(254, 120);
            this.radioButtonCamera10.Name = "radioButtonCamera10";
            this.radioButtonCamera10.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera10.TabIndex = 12;
            this.radioButtonCamera10.TabStop = true;
            this.radioButtonCamera10.Tag = "1";
            this.radioButtonCamera10.Text = "Camera Audio 10";
            this.radioButtonCamera10.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera09
            // 
            this.radioButtonCamera09.AutoSize = true;
            this.radioButtonCamera09.Location = new System.Drawing.Point(254, 97);
            this.radioButtonCamera09.Name = "radioButtonCamera09";
            this.radioButtonCamera09.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera09.TabIndex = 11;
            this.radioButtonCamera09.TabStop = true;
            this.radioButtonCamera09.Tag = "1";
            this.radioButtonCamera09.Text = "Camera Audio 09";
            this.radioButtonCamera09.UseVisualStyleBackColor = true;
            // 
            // radioButtonOutputChannel01
            // 
            this.radioButtonOutputChannel01.AutoSize = true;
            this.radioButtonOutputChannel01.Location = new System.Drawing.Point(6, 42);
            this.radioButtonOutputChannel01.Name = "radioButtonOutputChannel01";
            this.radioButtonOutputChannel01.Size = new System.Drawing.Size(109, 17);
            this.radioButtonOutputChannel01.TabIndex = 1;
            this.radioButtonOutputChannel01.TabStop = true;
            this.radioButtonOutputChannel01.Tag = "1";
            this.radioButtonOutputChannel01.Text = "Audio Channel 01";
            this.radioButtonOutputChannel01.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera08
            // 
            this.radioButtonCamera08.AutoSize = true;
            this.radioButtonCamera08.Location = new System.Drawing.Point(130, 166);
            this.radioButtonCamera08.Name = "radioButtonCamera08";
            this.radioButtonCamera08.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera08.TabIndex = 7;
            this.radioButtonCamera08.TabStop = true;
            this.radioButtonCamera08.Tag = "1";
            this.radioButtonCamera08.Text = "Camera Audio 08";
            this.radioButtonCamera08.UseVisualStyleBackColor = true;
            // 
            // radioButtonOutputChannel02
            // 
            this.radioButtonOutputChannel02.AutoSize = true;
            this.radioButtonOutputChannel02.Location = new System.Drawing.Point(6, 65);
            this.radioButtonOutputChannel02.Name = "radioButtonOutputChannel02";
            this.radioButtonOutputChannel02.Size = new System.Drawing.Size(109, 17);
            this.radioButtonOutputChannel02.TabIndex = 2;
            this.radioButtonOutputChannel02.TabStop = true;
            this.radioButtonOutputChannel02.Tag = "1";
            this.radioButtonOutputChannel02.Text = "Audio Channel 02";
            this.radioButtonOutputChannel02.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera07
            // 
            this.radioButtonCamera07.AutoSize = true;
            this.radioButtonCamera07.Location = new System.Drawing.Point(130, 143);
            this.radioButtonCamera07.Name = "radioButtonCamera07";
            this.radioButtonCamera07.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera07.TabIndex = 9;
            this.radioButtonCamera07.TabStop = true;
            this.radioButtonCamera07.Tag = "1";
            this.radioButtonCamera07.Text = "Camera Audio 07";
            this.radioButtonCamera07.UseVisualStyleBackColor = true;
            // 
            // checkBoxAudioOutputEnable
            // 
            this.checkBoxAudioOutputEnable.AutoSize = true;
            this.checkBoxAudioOutputEnable.Location = new System.Drawing.Point(6, 19);
            this.checkBoxAudioOutputEnable.Name = "checkBoxAudioOutputEnable";
            this.checkBoxAudioOutputEnable.Size = new System.Drawing.Size(155, 17);
            this.checkBoxAudioOutputEnable.TabIndex = 0;
            this.checkBoxAudioOutputEnable.Text = "Send Audio Input to Output";
            this.checkBoxAudioOutputEnable.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera06
            // 
            this.radioButtonCamera06.AutoSize = true;
            this.radioButtonCamera06.Location = new System.Drawing.Point(130, 120);
            this.radioButtonCamera06.Name = "radioButtonCamera06";
            this.radioButtonCamera06.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera06.TabIndex = 8;
            this.radioButtonCamera06.TabStop = true;
            this.radioButtonCamera06.Tag = "1";
            this.radioButtonCamera06.Text = "Camera Audio 06";
            this.radioButtonCamera06.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera05
            // 
            this.radioButtonCamera05.AutoSize = true;
            this.radioButtonCamera05.Location = new System.Drawing.Point(130, 97);
            this.radioButtonCamera05.Name = "radioButtonCamera05";
            this.radioButtonCamera05.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera05.TabIndex = 10;
            this.radioButtonCamera05.TabStop = true;
            this.radioButtonCamera05.Tag = "1";
            this.radioButtonCamera05.Text = "Camera Audio 05";
            this.radioButtonCamera05.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera01
            // 
            this.radioButtonCamera01.AutoSize = true;
            this.radioButtonCamera01.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioButtonCamera01.Location = new System.Drawing.Point(6, 97);
            this.radioButtonCamera01.Name = "radioButtonCamera01";
            this.radioButtonCamera01.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera01.TabIndex = 3;
            this.radioButtonCamera01.TabStop = true;
            this.radioButtonCamera01.Tag = "1";
            this.radioButtonCamera01.Text = "Camera Audio 01";
            this.radioButtonCamera01.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera02
            // 
            this.radioButtonCamera02.AutoSize = true;
            this.radioButtonCamera02.Location = new System.Drawing.Point(6, 120);
            this.radioButtonCamera02.Name = "radioButtonCamera02";
            this.radioButtonCamera02.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera02.TabIndex = 4;
            this.radioButtonCamera02.TabStop = true;
            this.radioButtonCamera02.Tag = "1";
            this.radioButtonCamera02.Text = "Camera Audio 02";
            this.radioButtonCamera02.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera04
            // 
            this.radioButtonCamera04.AutoSize = true;
            this.radioButtonCamera04.Location = new System.Drawing.Point(6, 166);
            this.radioButtonCamera04.Name = "radioButtonCamera04";
            this.radioButtonCamera04.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera04.TabIndex = 6;
            this.radioButtonCamera04.TabStop = true;
            this.radioButtonCamera04.Tag = "1";
            this.radioButtonCamera04.Text = "Camera Audio 04";
            this.radioButtonCamera04.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera03
            // 
            this.radioButtonCamera03.AutoSize = true;
            this.radioButtonCamera03.Location = new System.Drawing.Point(6, 143);
            this.radioButtonCamera03.Name = "radioButtonCamera03";
            this.radioButtonCamera03.Size = new System.Drawing.Size(106, 17);
            this.radioButtonCamera03.TabIndex = 5;
            this.radioButtonCamera03.TabStop = true;
            this.radioButtonCamera03.Tag = "1";
            this.radioButtonCamera03.Text = "Camera Audio 03";
            this.radioButtonCamera03.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(222, 220);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(303, 220);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // Mv3PlusDeviceConfigurationSystemAudioOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(381, 245);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxAudioOutput);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mv3PlusDeviceConfigurationSystemAudioOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audio Out ";
            this.groupBoxAudioOutput.ResumeLayout(false);
            this.groupBoxAudioOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAudioOutput;
        private System.Windows.Forms.RadioButton radioButtonOutputChannel02;
        private System.Windows.Forms.RadioButton radioButtonOutputChannel01;
        private System.Windows.Forms.CheckBox checkBoxAudioOutputEnable;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.RadioButton radioButtonCamera01;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton radioButtonCamera05;
        private System.Windows.Forms.RadioButton radioButtonCamera07;
        private System.Windows.Forms.RadioButton radioButtonCamera06;
        private System.Windows.Forms.RadioButton radioButtonCamera08;
        private System.Windows.Forms.RadioButton radioButtonCamera04;
        private System.Windows.Forms.RadioButton radioButtonCamera03;
        private System.Windows.Forms.RadioButton radioButtonCamera02;
        private System.Windows.Forms.RadioButton radioButtonCamera10;
        private System.Windows.Forms.RadioButton radioButtonCamera09;
    }
}
