using System.Windows.Forms;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceSystemHotSpare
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
            this.groupBoxHotSpare = new System.Windows.Forms.GroupBox();
            this.labelStar = new System.Windows.Forms.Label();
            this.radioButtonHotSpare = new System.Windows.Forms.RadioButton();
            this.radioButtonNormalMode = new System.Windows.Forms.RadioButton();
            this.labelWorkMode = new System.Windows.Forms.Label();
            this.labelRebootWarningAsterisk = new System.Windows.Forms.Label();
            this.labelRebootWarning = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxNormalMode = new System.Windows.Forms.GroupBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxIpAddr = new System.Windows.Forms.TextBox();
            this.labelPW = new System.Windows.Forms.Label();
            this.labelIPSlave = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.groupBoxWorkMode = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxWorkStatus = new System.Windows.Forms.TextBox();
            this.labelWorkStatus = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxHotSpare.SuspendLayout();
            this.groupBoxNormalMode.SuspendLayout();
            this.groupBoxWorkMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxHotSpare
            // 
            this.groupBoxHotSpare.Controls.Add(this.labelStar);
            this.groupBoxHotSpare.Controls.Add(this.radioButtonHotSpare);
            this.groupBoxHotSpare.Controls.Add(this.radioButtonNormalMode);
            this.groupBoxHotSpare.Controls.Add(this.labelWorkMode);
            this.groupBoxHotSpare.Location = new System.Drawing.Point(12, 12);
            this.groupBoxHotSpare.Name = "groupBoxHotSpare";
            this.groupBoxHotSpare.Size = new System.Drawing.Size(540, 60);
            this.groupBoxHotSpare.TabIndex = 0;
            this.groupBoxHotSpare.TabStop = false;
            this.groupBoxHotSpare.Text = "Hot Spare";
            // 
            // labelStar
            // 
            this.labelStar.AutoSize = true;
            this.labelStar.ForeColor = System.Drawing.Color.Teal;
            this.labelStar.Location = new System.Drawing.Point(6, 27);
            this.labelStar.Name = "labelStar";
            this.labelStar.Size = new System.Drawing.Size(11, 13);
            this.labelStar.TabIndex = 34;
            this.labelStar.Text = "*";
            // 
            // radioButtonHotSpare
            // 
            this.radioButtonHotSpare.Location = new System.Drawing.Point(350, 28);
            this.radioButtonHotSpare.Name = "radioButtonHotSpare";
            this.radioButtonHotSpare.Size = new System.Drawing.Size(172, 20);
            this.radioButtonHotSpare.TabIndex = 1;
            this.radioButtonHotSpare.TabStop = true;
            this.radioButtonHotSpare.Text = "Hot Spare Mode";
            this.radioButtonHotSpare.UseVisualStyleBackColor = true;
            this.radioButtonHotSpare.CheckedChanged += new System.EventHandler(this.radioButtonHotSpare_CheckedChanged);
            // 
            // radioButtonNormalMode
            // 
            this.radioButtonNormalMode.Location = new System.Drawing.Point(174, 28);
            this.radioButtonNormalMode.Name = "radioButtonNormalMode";
            this.radioButtonNormalMode.Size = new System.Drawing.Size(150, 20);
            this.radioButtonNormalMode.TabIndex = 0;
            this.radioButtonNormalMode.TabStop = true;
            this.radioButtonNormalMode.Text = "Normal Mode";
            this.radioButtonNormalMode.UseVisualStyleBackColor = true;
            this.radioButtonNormalMode.CheckedChanged += new System.EventHandler(this.radioButtonNormalMode_CheckedChanged);
            // 
            // labelWorkMode
            // 
            this.labelWorkMode.AutoEllipsis = true;
            this.labelWorkMode.Location = new System.Drawing.Point(15, 27);
            this.labelWorkMode.Name = "labelWorkMode";
            this.labelWorkMode.Size = new System.Drawing.Size(145, 20);
            this.labelWorkMode.TabIndex = 5;
            this.labelWorkMode.Text = "WorkMode";
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(16, 379);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 33;
            this.labelRebootWarningAsterisk.Text = "*";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarning.Location = new System.Drawing.Point(25, 379);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new System.Drawing.Size(529, 13);
            this.labelRebootWarning.TabIndex = 32;
            this.labelRebootWarning.Text = "Changing this setting requires the device to be rebooted before the change is app" +
    "lied.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(459, 402);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.Black;
            this.buttonOk.Location = new System.Drawing.Point(370, 402);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxNormalMode
            // 
            this.groupBoxNormalMode.Controls.Add(this.textBoxUserName);
            this.groupBoxNormalMode.Controls.Add(this.labelUserName);
            this.groupBoxNormalMode.Controls.Add(this.textBoxPassword);
            this.groupBoxNormalMode.Controls.Add(this.textBoxIpAddr);
            this.groupBoxNormalMode.Controls.Add(this.labelPW);
            this.groupBoxNormalMode.Controls.Add(this.labelIPSlave);
            this.groupBoxNormalMode.Controls.Add(this.checkBoxEnable);
            this.groupBoxNormalMode.Location = new System.Drawing.Point(12, 89);
            this.groupBoxNormalMode.Name = "groupBoxNormalMode";
            this.groupBoxNormalMode.Size = new System.Drawing.Size(540, 148);
            this.groupBoxNormalMode.TabIndex = 1;
            this.groupBoxNormalMode.TabStop = false;
            this.groupBoxNormalMode.Text = "Normal Mode";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(221, 87);
            this.textBoxUserName.MaxLength = 32;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(290, 20);
            this.textBoxUserName.TabIndex = 2;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoEllipsis = true;
            this.labelUserName.Location = new System.Drawing.Point(12, 87);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(195, 20);
            this.labelUserName.TabIndex = 13;
            this.labelUserName.Text = "User Name of the Server:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(221, 115);
            this.textBoxPassword.MaxLength = 16;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(290, 20);
            this.textBoxPassword.TabIndex = 3;
            // 
            // textBoxIpAddr
            // 
            this.textBoxIpAddr.Location = new System.Drawing.Point(221, 58);
            this.textBoxIpAddr.MaxLength = 16;
            this.textBoxIpAddr.Name = "textBoxIpAddr";
            this.textBoxIpAddr.Size = new System.Drawing.Size(290, 20);
            this.textBoxIpAddr.TabIndex = 1;
            // 
            // labelPW
            // 
            this.labelPW.AutoEllipsis = true;
            this.labelPW.Location = new System.Drawing.Point(12, 113);
            this.labelPW.Name = "labelPW";
            this.labelPW.Size = new System.Drawing.Size(195, 20);
            this.labelPW.TabIndex = 11;
            this.labelPW.Text = "Password of the Server:";
            // 
            // labelIPSlave
            // 
            this.labelIPSlave.AutoEllipsis = true;
            this.labelIPSlave.Location = new System.Drawing.Point(12, 61);
            this.labelIPSlave.Name = "labelIPSlave";
            this.labelIPSlave.Size = new System.Drawing.Size(195, 20);
            this.labelIPSlave.TabIndex = 10;
            this.labelIPSlave.Text = "IP Address of the Server:";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Location = new System.Drawing.Point(15, 28);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(169, 20);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // groupBoxWorkMode
            // 
            this.groupBoxWorkMode.Controls.Add(this.label1);
            this.groupBoxWorkMode.Controls.Add(this.textBoxWorkStatus);
            this.groupBoxWorkMode.Controls.Add(this.labelWorkStatus);
            this.groupBoxWorkMode.Location = new System.Drawing.Point(12, 245);
            this.groupBoxWorkMode.Name = "groupBoxWorkMode";
            this.groupBoxWorkMode.Size = new System.Drawing.Size(540, 120);
            this.groupBoxWorkMode.TabIndex = 2;
            this.groupBoxWorkMode.TabStop = false;
            this.groupBoxWorkMode.Text = "Working Status";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(15, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(504, 37);
            this.label1.TabIndex = 13;
            this.label1.Text = "Notice: After the hot spare is enable, you must add this device in the server. Ot" +
    "herwise, this function is not available.";
            // 
            // textBoxWorkStatus
            // 
            this.textBoxWorkStatus.Location = new System.Drawing.Point(151, 32);
            this.textBoxWorkStatus.MaxLength = 16;
            this.textBoxWorkStatus.Name = "textBoxWorkStatus";
            this.textBoxWorkStatus.Size = new System.Drawing.Size(368, 20);
            this.textBoxWorkStatus.TabIndex = 0;
            // 
            // labelWorkStatus
            // 
            this.labelWorkStatus.AutoEllipsis = true;
            this.labelWorkStatus.Location = new System.Drawing.Point(12, 32);
            this.labelWorkStatus.Name = "labelWorkStatus";
            this.labelWorkStatus.Size = new System.Drawing.Size(121, 20);
            this.labelWorkStatus.TabIndex = 12;
            this.labelWorkStatus.Text = "Working Status:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HikvisionNetraDeviceSystemHotSpare
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(573, 437);
            this.Controls.Add(this.groupBoxWorkMode);
            this.Controls.Add(this.groupBoxNormalMode);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelRebootWarningAsterisk);
            this.Controls.Add(this.labelRebootWarning);
            this.Controls.Add(this.groupBoxHotSpare);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionNetraDeviceSystemHotSpare";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hot Spare Configuration";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceSystemHotSpare_Load);
            this.groupBoxHotSpare.ResumeLayout(false);
            this.groupBoxHotSpare.PerformLayout();
            this.groupBoxNormalMode.ResumeLayout(false);
            this.groupBoxNormalMode.PerformLayout();
            this.groupBoxWorkMode.ResumeLayout(false);
            this.groupBoxWorkMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxHotSpare;
        protected System.Windows.Forms.RadioButton radioButtonHotSpare;
        protected System.Windows.Forms.RadioButton radioButtonNormalMode;
        private System.Windows.Forms.Label labelWorkMode;
        protected System.Windows.Forms.Label labelRebootWarningAsterisk;
        protected System.Windows.Forms.Label labelRebootWarning;
        protected System.Windows.Forms.Label labelStar;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxNormalMode;
        protected System.Windows.Forms.TextBox textBoxPassword;
        protected System.Windows.Forms.TextBox textBoxIpAddr;
        private System.Windows.Forms.Label labelPW;
        private System.Windows.Forms.Label labelIPSlave;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.GroupBox groupBoxWorkMode;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox textBoxWorkStatus;
        private System.Windows.Forms.Label labelWorkStatus;
        private System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label labelUserName;
    }

    partial class HikvisionNetraGroupHddManagement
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            
        }

        #endregion

    }
}
