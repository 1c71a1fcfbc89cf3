namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDevicePoeInfoHelp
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
            this.labelNotice1Value = new System.Windows.Forms.Label();
            this.labelNotice2Value = new System.Windows.Forms.Label();
            this.labelNotice3Value = new System.Windows.Forms.Label();
            this.groupBoxNotes = new System.Windows.Forms.GroupBox();
            this.groupBoxNotes.SuspendLayout();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBoxNotes
            // 
            this.groupBoxNotes.Controls.Add(this.labelNotice1Value);
            this.groupBoxNotes.Controls.Add(this.labelNotice2Value);
            this.groupBoxNotes.Controls.Add(this.labelNotice3Value);
            this.groupBoxNotes.Location = new System.Drawing.Point(12, 12);
            this.groupBoxNotes.Name = "groupBoxNotes";
            this.groupBoxNotes.Size = new System.Drawing.Size(460, 102);
            this.groupBoxNotes.TabIndex = 3;
            this.groupBoxNotes.TabStop = false;
            this.groupBoxNotes.Text = "Note";
            // 
            // labelNotice1Value
            // 
            this.labelNotice1Value.AutoSize = true;
            this.labelNotice1Value.Location = new System.Drawing.Point(12, 25);
            this.labelNotice1Value.Name = "labelNotice1Value";
            this.labelNotice1Value.Size = new System.Drawing.Size(120, 13);
            this.labelNotice1Value.TabIndex = 0;
            this.labelNotice1Value.Text = "Notice 1";
            // 
            // labelNotice2Value
            // 
            this.labelNotice2Value.AutoSize = true;
            this.labelNotice2Value.Location = new System.Drawing.Point(12, 49);
            this.labelNotice2Value.Name = "labelNotice2Value";
            this.labelNotice2Value.Size = new System.Drawing.Size(120, 13);
            this.labelNotice2Value.TabIndex = 1;
            this.labelNotice2Value.Text = "Notice 2";
            // 
            // labelNotice3Value
            // 
            this.labelNotice3Value.AutoSize = true;
            this.labelNotice3Value.Location = new System.Drawing.Point(12, 73);
            this.labelNotice3Value.Name = "labelNotice3Value";
            this.labelNotice3Value.Size = new System.Drawing.Size(120, 13);
            this.labelNotice3Value.TabIndex = 2;
            this.labelNotice3Value.Text = "Notice 3";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 126);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // HikvisionNetraDevicePoeInfoHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNotes);
            this.Name = "HikvisionNetraDevicePoeInfoHelp";
            this.Controls.Add(this.buttonCancel);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 161);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PoE help";
            this.Load += new System.EventHandler(this.HikvisionNetraDevicePoeInfoHelp_Load);
            this.groupBoxNotes.ResumeLayout(false);
            this.groupBoxNotes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelNotice1Value;
        protected System.Windows.Forms.Label labelNotice2Value;
        protected System.Windows.Forms.Label labelNotice3Value;
        protected System.Windows.Forms.GroupBox groupBoxNotes;
        protected System.Windows.Forms.Button buttonCancel;
    }
}
