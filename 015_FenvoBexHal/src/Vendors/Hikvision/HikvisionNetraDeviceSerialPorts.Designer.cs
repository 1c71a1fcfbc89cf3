namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceSerialPorts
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

        private void InitializeComponent()
        {
            this.labelRs232BaudRate = new System.Windows.Forms.Label();
            this.comboBoxRs232BaudRate = new System.Windows.Forms.ComboBox();
            this.labelRs232DataBits = new System.Windows.Forms.Label();
            this.comboBoxRs232DataBits = new System.Windows.Forms.ComboBox();
            this.labelRs232StopBits = new System.Windows.Forms.Label();
            this.comboBoxRs232StopBits = new System.Windows.Forms.ComboBox();
            this.labelRs232Parity = new System.Windows.Forms.Label();
            this.comboBoxRs232Parity = new System.Windows.Forms.ComboBox();
            this.labelRs232FlowControl = new System.Windows.Forms.Label();
            this.comboBoxRs232FlowControl = new System.Windows.Forms.ComboBox();
            this.labelRs232Mode = new System.Windows.Forms.Label();
            this.comboBoxRs232Mode = new System.Windows.Forms.ComboBox();
            this.labelRs485Camera = new System.Windows.Forms.Label();
            this.comboBoxRs485Camera = new System.Windows.Forms.ComboBox();
            this.labelRs485BaudRate = new System.Windows.Forms.Label();
            this.comboBoxRs485BaudRate = new System.Windows.Forms.ComboBox();
            this.labelRs485DataBits = new System.Windows.Forms.Label();
            this.comboBoxRs485DataBits = new System.Windows.Forms.ComboBox();
            this.labelRs485StopBits = new System.Windows.Forms.Label();
            this.comboBoxRs485StopBits = new System.Windows.Forms.ComboBox();
            this.labelRs485Parity = new System.Windows.Forms.Label();
            this.comboBoxRs485Parity = new System.Windows.Forms.ComboBox();
            this.labelRs485FlowControl = new System.Windows.Forms.Label();
            this.comboBoxRs485FlowControl = new System.Windows.Forms.ComboBox();
            this.labelRs485Address = new System.Windows.Forms.Label();
            this.numericUpDownRs485Address = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRs232 = new System.Windows.Forms.GroupBox();
            this.groupBoxRs485 = new System.Windows.Forms.GroupBox();
            this.groupBoxRs232.SuspendLayout();
            this.groupBoxRs485.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRs485Address)).BeginInit();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBoxRs232
            // 
            this.groupBoxRs232.Controls.Add(this.labelRs232BaudRate);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232BaudRate);
            this.groupBoxRs232.Controls.Add(this.labelRs232DataBits);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232DataBits);
            this.groupBoxRs232.Controls.Add(this.labelRs232StopBits);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232StopBits);
            this.groupBoxRs232.Controls.Add(this.labelRs232Parity);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232Parity);
            this.groupBoxRs232.Controls.Add(this.labelRs232FlowControl);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232FlowControl);
            this.groupBoxRs232.Controls.Add(this.labelRs232Mode);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232Mode);
            this.groupBoxRs232.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRs232.Name = "groupBoxRs232";
            this.groupBoxRs232.Size = new System.Drawing.Size(460, 210);
            this.groupBoxRs232.TabIndex = 12;
            this.groupBoxRs232.TabStop = false;
            this.groupBoxRs232.Text = "RS-232";
            // 
            // labelRs232BaudRate
            // 
            this.labelRs232BaudRate.AutoSize = true;
            this.labelRs232BaudRate.Location = new System.Drawing.Point(12, 25);
            this.labelRs232BaudRate.Name = "labelRs232BaudRate";
            this.labelRs232BaudRate.Size = new System.Drawing.Size(120, 13);
            this.labelRs232BaudRate.TabIndex = 0;
            this.labelRs232BaudRate.Text = "Baud rate";
            // 
            // comboBoxRs232BaudRate
            // 
            this.comboBoxRs232BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232BaudRate.Location = new System.Drawing.Point(148, 22);
            this.comboBoxRs232BaudRate.Name = "comboBoxRs232BaudRate";
            this.comboBoxRs232BaudRate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232BaudRate.TabIndex = 1;
            // 
            // labelRs232DataBits
            // 
            this.labelRs232DataBits.AutoSize = true;
            this.labelRs232DataBits.Location = new System.Drawing.Point(12, 55);
            this.labelRs232DataBits.Name = "labelRs232DataBits";
            this.labelRs232DataBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs232DataBits.TabIndex = 2;
            this.labelRs232DataBits.Text = "Data bits";
            // 
            // comboBoxRs232DataBits
            // 
            this.comboBoxRs232DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232DataBits.Location = new System.Drawing.Point(148, 52);
            this.comboBoxRs232DataBits.Name = "comboBoxRs232DataBits";
            this.comboBoxRs232DataBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232DataBits.TabIndex = 3;
            // 
            // labelRs232StopBits
            // 
            this.labelRs232StopBits.AutoSize = true;
            this.labelRs232StopBits.Location = new System.Drawing.Point(12, 85);
            this.labelRs232StopBits.Name = "labelRs232StopBits";
            this.labelRs232StopBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs232StopBits.TabIndex = 4;
            this.labelRs232StopBits.Text = "Stop bits";
            // 
            // comboBoxRs232StopBits
            // 
            this.comboBoxRs232StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232StopBits.Location = new System.Drawing.Point(148, 82);
            this.comboBoxRs232StopBits.Name = "comboBoxRs232StopBits";
            this.comboBoxRs232StopBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232StopBits.TabIndex = 5;
            // 
            // labelRs232Parity
            // 
            this.labelRs232Parity.AutoSize = true;
            this.labelRs232Parity.Location = new System.Drawing.Point(12, 115);
            this.labelRs232Parity.Name = "labelRs232Parity";
            this.labelRs232Parity.Size = new System.Drawing.Size(120, 13);
            this.labelRs232Parity.TabIndex = 6;
            this.labelRs232Parity.Text = "Parity";
            // 
            // comboBoxRs232Parity
            // 
            this.comboBoxRs232Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232Parity.Location = new System.Drawing.Point(148, 112);
            this.comboBoxRs232Parity.Name = "comboBoxRs232Parity";
            this.comboBoxRs232Parity.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232Parity.TabIndex = 7;
            // 
            // labelRs232FlowControl
            // 
            this.labelRs232FlowControl.AutoSize = true;
            this.labelRs232FlowControl.Location = new System.Drawing.Point(12, 145);
            this.labelRs232FlowControl.Name = "labelRs232FlowControl";
            this.labelRs232FlowControl.Size = new System.Drawing.Size(120, 13);
            this.labelRs232FlowControl.TabIndex = 8;
            this.labelRs232FlowControl.Text = "Flow control";
            // 
            // comboBoxRs232FlowControl
            // 
            this.comboBoxRs232FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232FlowControl.Location = new System.Drawing.Point(148, 142);
            this.comboBoxRs232FlowControl.Name = "comboBoxRs232FlowControl";
            this.comboBoxRs232FlowControl.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232FlowControl.TabIndex = 9;
            // 
            // labelRs232Mode
            // 
            this.labelRs232Mode.AutoSize = true;
            this.labelRs232Mode.Location = new System.Drawing.Point(12, 175);
            this.labelRs232Mode.Name = "labelRs232Mode";
            this.labelRs232Mode.Size = new System.Drawing.Size(120, 13);
            this.labelRs232Mode.TabIndex = 10;
            this.labelRs232Mode.Text = "Mode";
            // 
            // comboBoxRs232Mode
            // 
            this.comboBoxRs232Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232Mode.Location = new System.Drawing.Point(148, 172);
            this.comboBoxRs232Mode.Name = "comboBoxRs232Mode";
            this.comboBoxRs232Mode.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232Mode.TabIndex = 11;
            // 
            // groupBoxRs485
            // 
            this.groupBoxRs485.Controls.Add(this.labelRs485Camera);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485Camera);
            this.groupBoxRs485.Controls.Add(this.labelRs485BaudRate);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485BaudRate);
            this.groupBoxRs485.Controls.Add(this.labelRs485DataBits);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485DataBits);
            this.groupBoxRs485.Controls.Add(this.labelRs485StopBits);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485StopBits);
            this.groupBoxRs485.Controls.Add(this.labelRs485Parity);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485Parity);
            this.groupBoxRs485.Controls.Add(this.labelRs485FlowControl);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485FlowControl);
            this.groupBoxRs485.Controls.Add(this.labelRs485Address);
            this.groupBoxRs485.Controls.Add(this.numericUpDownRs485Address);
            this.groupBoxRs485.Location = new System.Drawing.Point(12, 230);
            this.groupBoxRs485.Name = "groupBoxRs485";
            this.groupBoxRs485.Size = new System.Drawing.Size(460, 240);
            this.groupBoxRs485.TabIndex = 27;
            this.groupBoxRs485.TabStop = false;
            this.groupBoxRs485.Text = "RS-485";
            // 
            // labelRs485Camera
            // 
            this.labelRs485Camera.AutoSize = true;
            this.labelRs485Camera.Location = new System.Drawing.Point(12, 25);
            this.labelRs485Camera.Name = "labelRs485Camera";
            this.labelRs485Camera.Size = new System.Drawing.Size(120, 13);
            this.labelRs485Camera.TabIndex = 13;
            this.labelRs485Camera.Text = "Camera";
            // 
            // comboBoxRs485Camera
            // 
            this.comboBoxRs485Camera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485Camera.Location = new System.Drawing.Point(148, 22);
            this.comboBoxRs485Camera.Name = "comboBoxRs485Camera";
            this.comboBoxRs485Camera.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485Camera.TabIndex = 14;
            this.comboBoxRs485Camera.SelectionChangeCommitted += new System.EventHandler(this.comboBoxRs485Camera_SelectionChangeCommitted);
            // 
            // labelRs485BaudRate
            // 
            this.labelRs485BaudRate.AutoSize = true;
            this.labelRs485BaudRate.Location = new System.Drawing.Point(12, 55);
            this.labelRs485BaudRate.Name = "labelRs485BaudRate";
            this.labelRs485BaudRate.Size = new System.Drawing.Size(120, 13);
            this.labelRs485BaudRate.TabIndex = 15;
            this.labelRs485BaudRate.Text = "Baud rate";
            // 
            // comboBoxRs485BaudRate
            // 
            this.comboBoxRs485BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485BaudRate.Location = new System.Drawing.Point(148, 52);
            this.comboBoxRs485BaudRate.Name = "comboBoxRs485BaudRate";
            this.comboBoxRs485BaudRate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485BaudRate.TabIndex = 16;
            // 
            // labelRs485DataBits
            // 
            this.labelRs485DataBits.AutoSize = true;
            this.labelRs485DataBits.Location = new System.Drawing.Point(12, 85);
            this.labelRs485DataBits.Name = "labelRs485DataBits";
            this.labelRs485DataBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs485DataBits.TabIndex = 17;
            this.labelRs485DataBits.Text = "Data bits";
            // 
            // comboBoxRs485DataBits
            // 
            this.comboBoxRs485DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485DataBits.Location = new System.Drawing.Point(148, 82);
            this.comboBoxRs485DataBits.Name = "comboBoxRs485DataBits";
            this.comboBoxRs485DataBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485DataBits.TabIndex = 18;
            // 
            // labelRs485StopBits
            // 
            this.labelRs485StopBits.AutoSize = true;
            this.labelRs485StopBits.Location = new System.Drawing.Point(12, 115);
            this.labelRs485StopBits.Name = "labelRs485StopBits";
            this.labelRs485StopBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs485StopBits.TabIndex = 19;
            this.labelRs485StopBits.Text = "Stop bits";
            // 
            // comboBoxRs485StopBits
            // 
            this.comboBoxRs485StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485StopBits.Location = new System.Drawing.Point(148, 112);
            this.comboBoxRs485StopBits.Name = "comboBoxRs485StopBits";
            this.comboBoxRs485StopBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485StopBits.TabIndex = 20;
            // 
            // labelRs485Parity
            // 
            this.labelRs485Parity.AutoSize = true;
            this.labelRs485Parity.Location = new System.Drawing.Point(12, 145);
            this.labelRs485Parity.Name = "labelRs485Parity";
            this.labelRs485Parity.Size = new System.Drawing.Size(120, 13);
            this.labelRs485Parity.TabIndex = 21;
            this.labelRs485Parity.Text = "Parity";
            // 
            // comboBoxRs485Parity
            // 
            this.comboBoxRs485Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485Parity.Location = new System.Drawing.Point(148, 142);
            this.comboBoxRs485Parity.Name = "comboBoxRs485Parity";
            this.comboBoxRs485Parity.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485Parity.TabIndex = 22;
            // 
            // labelRs485FlowControl
            // 
            this.labelRs485FlowControl.AutoSize = true;
            this.labelRs485FlowControl.Location = new System.Drawing.Point(12, 175);
            this.labelRs485FlowControl.Name = "labelRs485FlowControl";
            this.labelRs485FlowControl.Size = new System.Drawing.Size(120, 13);
            this.labelRs485FlowControl.TabIndex = 23;
            this.labelRs485FlowControl.Text = "Flow control";
            // 
            // comboBoxRs485FlowControl
            // 
            this.comboBoxRs485FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485FlowControl.Location = new System.Drawing.Point(148, 172);
            this.comboBoxRs485FlowControl.Name = "comboBoxRs485FlowControl";
            this.comboBoxRs485FlowControl.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485FlowControl.TabIndex = 24;
            // 
            // labelRs485Address
            // 
            this.labelRs485Address.AutoSize = true;
            this.labelRs485Address.Location = new System.Drawing.Point(12, 205);
            this.labelRs485Address.Name = "labelRs485Address";
            this.labelRs485Address.Size = new System.Drawing.Size(120, 13);
            this.labelRs485Address.TabIndex = 25;
            this.labelRs485Address.Text = "Address";
            // 
            // numericUpDownRs485Address
            // 
            this.numericUpDownRs485Address.Location = new System.Drawing.Point(148, 202);
            this.numericUpDownRs485Address.Name = "numericUpDownRs485Address";
            this.numericUpDownRs485Address.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownRs485Address.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownRs485Address.TabIndex = 26;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(296, 482);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 23);
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 482);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // HikvisionNetraDeviceSerialPorts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxRs232);
            this.Controls.Add(this.groupBoxRs485);
            this.Name = "HikvisionNetraDeviceSerialPorts";
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 517);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial ports";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceSerialPorts_Load);
            this.groupBoxRs232.ResumeLayout(false);
            this.groupBoxRs232.PerformLayout();
            this.groupBoxRs485.ResumeLayout(false);
            this.groupBoxRs485.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRs485Address)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelRs232BaudRate;
        protected System.Windows.Forms.ComboBox comboBoxRs232BaudRate;
        protected System.Windows.Forms.Label labelRs232DataBits;
        protected System.Windows.Forms.ComboBox comboBoxRs232DataBits;
        protected System.Windows.Forms.Label labelRs232StopBits;
        protected System.Windows.Forms.ComboBox comboBoxRs232StopBits;
        protected System.Windows.Forms.Label labelRs232Parity;
        protected System.Windows.Forms.ComboBox comboBoxRs232Parity;
        protected System.Windows.Forms.Label labelRs232FlowControl;
        protected System.Windows.Forms.ComboBox comboBoxRs232FlowControl;
        protected System.Windows.Forms.Label labelRs232Mode;
        protected System.Windows.Forms.ComboBox comboBoxRs232Mode;
        protected System.Windows.Forms.Label labelRs485Camera;
        protected System.Windows.Forms.ComboBox comboBoxRs485Camera;
        protected System.Windows.Forms.Label labelRs485BaudRate;
        protected System.Windows.Forms.ComboBox comboBoxRs485BaudRate;
        protected System.Windows.Forms.Label labelRs485DataBits;
        protected System.Windows.Forms.ComboBox comboBoxRs485DataBits;
        protected System.Windows.Forms.Label labelRs485StopBits;
        protected System.Windows.Forms.ComboBox comboBoxRs485StopBits;
        protected System.Windows.Forms.Label labelRs485Parity;
        protected System.Windows.Forms.ComboBox comboBoxRs485Parity;
        protected System.Windows.Forms.Label labelRs485FlowControl;
        protected System.Windows.Forms.ComboBox comboBoxRs485FlowControl;
        protected System.Windows.Forms.Label labelRs485Address;
        protected System.Windows.Forms.NumericUpDown numericUpDownRs485Address;
        protected System.Windows.Forms.GroupBox groupBoxRs232;
        protected System.Windows.Forms.GroupBox groupBoxRs485;
        protected System.Windows.Forms.Button buttonOk;
        protected System.Windows.Forms.Button buttonCancel;
    }
}
