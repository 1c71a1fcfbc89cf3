namespace FenvoBex.Hal.Vendors.GE
{
    partial class LegacyMv3DeviceConfigurationUi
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageWifi = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageWifi);
            this.tabControlMain.Controls.Add(this.tabPageSystem);
            this.tabControlMain.Location = new System.Drawing.Point(0, 3);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(466, 404);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageWifi
            // 
            this.tabPageWifi.Location = new System.Drawing.Point(4, 22);
            this.tabPageWifi.Name = "tabPageWifi";
            this.tabPageWifi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWifi.Size = new System.Drawing.Size(458, 378);
            this.tabPageWifi.TabIndex = 0;
            this.tabPageWifi.Text = "Wifi";
            this.tabPageWifi.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(458, 378);
            this.tabPageSystem.TabIndex = 1;
            this.tabPageSystem.Text = "System Parameters";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // LegacyMv3DeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "LegacyMv3DeviceConfigurationUi";
            this.Size = new System.Drawing.Size(469, 441);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageWifi;
        private System.Windows.Forms.TabPage tabPageSystem;
    }
}
