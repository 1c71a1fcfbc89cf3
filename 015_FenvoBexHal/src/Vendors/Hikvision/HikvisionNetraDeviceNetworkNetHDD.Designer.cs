namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceNetworkNetHDD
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
            this.labelDisk = new System.Windows.Forms.Label();
            this.comboBoxDisk = new System.Windows.Forms.ComboBox();
            this.labelServerIp = new System.Windows.Forms.Label();
            this.textBoxServerIp = new System.Windows.Forms.TextBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.groupBoxNetHDD = new System.Windows.Forms.GroupBox();
            this.groupBoxNetHDD.SuspendLayout();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.errorProvider.ContainerControl = this;
            this.SuspendLayout();
            // 
            // groupBoxNetHDD
            // 
            this.groupBoxNetHDD.Controls.Add(this.labelDisk);
            this.groupBoxNetHDD.Controls.Add(this.comboBoxDisk);
            this.groupBoxNetHDD.Controls.Add(this.labelServerIp);
            this.groupBoxNetHDD.Controls.Add(this.textBoxServerIp);
            this.groupBoxNetHDD.Controls.Add(this.labelPath);
            this.groupBoxNetHDD.Controls.Add(this.textBoxPath);
            this.groupBoxNetHDD.Controls.Add(this.labelType);
            this.groupBoxNetHDD.Controls.Add(this.comboBoxType);
            this.groupBoxNetHDD.Location = new System.Drawing.Point(12, 12);
            this.groupBoxNetHDD.Name = "groupBoxNetHDD";
            this.groupBoxNetHDD.Size = new System.Drawing.Size(460, 150);
            this.groupBoxNetHDD.TabIndex = 8;
            this.groupBoxNetHDD.TabStop = false;
            this.groupBoxNetHDD.Text = "Network disk";
            // 
            // labelDisk
            // 
            this.labelDisk.AutoSize = true;
            this.labelDisk.Location = new System.Drawing.Point(12, 25);
            this.labelDisk.Name = "labelDisk";
            this.labelDisk.Size = new System.Drawing.Size(120, 13);
            this.labelDisk.TabIndex = 0;
            this.labelDisk.Text = "Disk";
            // 
            // comboBoxDisk
            // 
            this.comboBoxDisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisk.Location = new System.Drawing.Point(148, 22);
            this.comboBoxDisk.Name = "comboBoxDisk";
            this.comboBoxDisk.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDisk.TabIndex = 1;
            this.comboBoxDisk.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDisk_SelectionChangeCommitted);
            // 
            // labelServerIp
            // 
            this.labelServerIp.AutoSize = true;
            this.labelServerIp.Location = new System.Drawing.Point(12, 55);
            this.labelServerIp.Name = "labelServerIp";
            this.labelServerIp.Size = new System.Drawing.Size(120, 13);
            this.labelServerIp.TabIndex = 2;
            this.labelServerIp.Text = "Server IP address";
            // 
            // textBoxServerIp
            // 
            this.textBoxServerIp.Location = new System.Drawing.Point(148, 52);
            this.textBoxServerIp.Name = "textBoxServerIp";
            this.textBoxServerIp.Size = new System.Drawing.Size(180, 21);
            this.textBoxServerIp.TabIndex = 3;
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(12, 85);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(120, 13);
            this.labelPath.TabIndex = 4;
            this.labelPath.Text = "Path";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(148, 82);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(180, 21);
            this.textBoxPath.TabIndex = 5;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 115);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(120, 13);
            this.labelType.TabIndex = 6;
            this.labelType.Text = "Type";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(148, 112);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(180, 21);
            this.comboBoxType.TabIndex = 7;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(296, 174);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 23);
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 174);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // HikvisionNetraDeviceNetworkNetHDD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNetHDD);
            this.Name = "HikvisionNetraDeviceNetworkNetHDD";
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 209);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network disks";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceNetworkNetHDD_Load);
            this.groupBoxNetHDD.ResumeLayout(false);
            this.groupBoxNetHDD.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelDisk;
        protected System.Windows.Forms.ComboBox comboBoxDisk;
        protected System.Windows.Forms.Label labelServerIp;
        protected System.Windows.Forms.TextBox textBoxServerIp;
        protected System.Windows.Forms.Label labelPath;
        protected System.Windows.Forms.TextBox textBoxPath;
        protected System.Windows.Forms.Label labelType;
        protected System.Windows.Forms.ComboBox comboBoxType;
        protected System.Windows.Forms.GroupBox groupBoxNetHDD;
        protected System.Windows.Forms.Button buttonOk;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
