namespace FenvoBex.Hal.Vendors.Visiowave
{
    partial class Tvn40CameraIpMotionArea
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
            this.labelDeselectMessage = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.motionGrid = new FenvoBex.Hal.MotionGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.motionGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDeselectMessage
            // 
            this.labelDeselectMessage.AutoEllipsis = true;
            this.labelDeselectMessage.ForeColor = System.Drawing.Color.Black;
            this.labelDeselectMessage.Location = new System.Drawing.Point(12, 8);
            this.labelDeselectMessage.Name = "labelDeselectMessage";
            this.labelDeselectMessage.Size = new System.Drawing.Size(459, 13);
            this.labelDeselectMessage.TabIndex = 6;
            this.labelDeselectMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(246, 365);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(165, 365);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // motionGrid
            // 
            this.motionGrid.BackColor = System.Drawing.Color.Black;
            this.motionGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.motionGrid.Col = 20;
            this.motionGrid.Location = new System.Drawing.Point(12, 27);
            this.motionGrid.MultiSelect = true;
            this.motionGrid.Name = "motionGrid";
            this.motionGrid.Row = 20;
            this.motionGrid.ShowGrid = true;
            this.motionGrid.Size = new System.Drawing.Size(460, 320);
            this.motionGrid.TabIndex = 4;
            this.motionGrid.TabStop = false;
            this.motionGrid.RegionSelected += new FenvoBex.Hal.MotionGridControl.RegionSelectHandler(this.motionGrid_RegionSelected);
            // 
            // Tvn40CameraIpMotionArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 400);
            this.Controls.Add(this.labelDeselectMessage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.motionGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Tvn40CameraIpMotionArea";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Motion Grid Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Tvn40CameraIpMotionArea_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.motionGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected MotionGridControl motionGrid;
        private System.Windows.Forms.Label labelDeselectMessage;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}
