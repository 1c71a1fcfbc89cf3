namespace FenvoBex.Hal.Vendors.Visiowave
{
    partial class Tvn40DeviceConfigurationUi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tvn40DeviceConfigurationUi));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRecording = new System.Windows.Forms.TabPage();
            this.tvn40DeviceRecording = new FenvoBex.Hal.Vendors.Visiowave.Tvn40DeviceRecording();
            this.tabPageAlarms = new System.Windows.Forms.TabPage();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tvn40DeviceAlarms = new FenvoBex.Hal.Vendors.Visiowave.Tvn40DeviceAlarms();
            this.tvn40DeviceNetwork = new FenvoBex.Hal.Vendors.Visiowave.Tvn40DeviceNetwork();
            this.tvn40DeviceSystem = new FenvoBex.Hal.Vendors.Visiowave.Tvn40DeviceSystem();
            this.tabControlMain.SuspendLayout();
            this.tabPageRecording.SuspendLayout();
            this.tabPageAlarms.SuspendLayout();
            this.tabPageNetwork.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRecording);
            this.tabControlMain.Controls.Add(this.tabPageAlarms);
            this.tabControlMain.Controls.Add(this.tabPageNetwork);
            this.tabControlMain.Controls.Add(this.tabPageSystem);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(751, 610);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Controls.Add(this.tvn40DeviceRecording);
            this.tabPageRecording.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecording.Size = new System.Drawing.Size(743, 584);
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // tvn40DeviceRecording
            // 
            this.tvn40DeviceRecording.BackColor = System.Drawing.Color.Transparent;
            this.tvn40DeviceRecording.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvn40DeviceRecording.Location = new System.Drawing.Point(3, 3);
            this.tvn40DeviceRecording.Name = "tvn40DeviceRecording";
            this.tvn40DeviceRecording.Size = new System.Drawing.Size(737, 578);
            this.tvn40DeviceRecording.TabIndex = 0;
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Controls.Add(this.tvn40DeviceAlarms);
            this.tabPageAlarms.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlarms.Size = new System.Drawing.Size(743, 584);
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Controls.Add(this.tvn40DeviceNetwork);
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetwork.Size = new System.Drawing.Size(743, 584);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.tvn40DeviceSystem);
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(743, 584);
            this.tabPageSystem.TabIndex = 4;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // tvn40DeviceAlarms
            // 
            this.tvn40DeviceAlarms.BackColor = System.Drawing.Color.Transparent;
            this.tvn40DeviceAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvn40DeviceAlarms.Location = new System.Drawing.Point(3, 3);
            this.tvn40DeviceAlarms.Name = "tvn40DeviceAlarms";
            this.tvn40DeviceAlarms.Size = new System.Drawing.Size(737, 578);
            this.tvn40DeviceAlarms.TabIndex = 0;
            // 
            // tvn40DeviceNetwork
            // 
            this.tvn40DeviceNetwork.BackColor = System.Drawing.Color.Transparent;
            this.tvn40DeviceNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvn40DeviceNetwork.Location = new System.Drawing.Point(3, 3);
            this.tvn40DeviceNetwork.Name = "tvn40DeviceNetwork";
            this.tvn40DeviceNetwork.Size = new System.Drawing.Size(737, 578);
            this.tvn40DeviceNetwork.TabIndex = 0;
            // 
            // tvn40DeviceSystem
            // 
            this.tvn40DeviceSystem.BackColor = System.Drawing.Color.Transparent;
            this.tvn40DeviceSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvn40DeviceSystem.Location = new System.Drawing.Point(3, 3);
            this.tvn40DeviceSystem.Name = "tvn40DeviceSystem";
            this.tvn40DeviceSystem.Size = new System.Drawing.Size(737, 578);
            this.tvn40DeviceSystem.TabIndex = 0;
            // 
            // Tvn40DeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControlMain);
            this.Name = "Tvn40DeviceConfigurationUi";
            this.Size = new System.Drawing.Size(751, 610);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRecording.ResumeLayout(false);
            this.tabPageAlarms.ResumeLayout(false);
            this.tabPageNetwork.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRecording;
        private System.Windows.Forms.TabPage tabPageAlarms;
        private System.Windows.Forms.TabPage tabPageNetwork;
        private System.Windows.Forms.TabPage tabPageSystem;
        private Tvn40DeviceRecording tvn40DeviceRecording;
        private Tvn40DeviceAlarms tvn40DeviceAlarms;
        private Tvn40DeviceNetwork tvn40DeviceNetwork;
        private Tvn40DeviceSystem tvn40DeviceSystem;


    }
}
