namespace FenvoBex.Hal.Vendors.Elrevex {
    using System.Windows.Forms;
    
    public partial class SvrCameraConfigurationUi : UserControl {
        private System.ComponentModel.IContainer components;
		private TabControl tabControlCameraConfiguration;
        private TabPage tabPageConnection;
        private TabPage tabPageVideo;
        private TabPage tabPageRecording;
        private TabPage tabPageSystem;
		private TabPage tabPageInputOutput;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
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
            this.tabControlCameraConfiguration = new System.Windows.Forms.TabControl();
            this.tabPageConnection = new System.Windows.Forms.TabPage();
            this.tabPageVideo = new System.Windows.Forms.TabPage();
            this.tabPageRecording = new System.Windows.Forms.TabPage();
            this.tabPageInputOutput = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabControlCameraConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlCameraConfiguration
            // 
            this.tabControlCameraConfiguration.Controls.Add(this.tabPageConnection);
            this.tabControlCameraConfiguration.Controls.Add(this.tabPageVideo);
            this.tabControlCameraConfiguration.Controls.Add(this.tabPageRecording);
            this.tabControlCameraConfiguration.Controls.Add(this.tabPageInputOutput);
            this.tabControlCameraConfiguration.Controls.Add(this.tabPageSystem);
            this.tabControlCameraConfiguration.Location = new System.Drawing.Point(3, 0);
            this.tabControlCameraConfiguration.Name = "tabControlCameraConfiguration";
            this.tabControlCameraConfiguration.SelectedIndex = 0;
            this.tabControlCameraConfiguration.Size = new System.Drawing.Size(697, 597);
            this.tabControlCameraConfiguration.TabIndex = 1;
            // 
            // tabPageConnection
            // 
            this.tabPageConnection.Location = new System.Drawing.Point(4, 22);
            this.tabPageConnection.Name = "tabPageConnection";
            this.tabPageConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnection.Size = new System.Drawing.Size(689, 571);
            this.tabPageConnection.TabIndex = 0;
            this.tabPageConnection.Text = "Camera";
            this.tabPageConnection.UseVisualStyleBackColor = true;
            // 
            // tabPageVideo
            // 
            this.tabPageVideo.Location = new System.Drawing.Point(4, 22);
            this.tabPageVideo.Name = "tabPageVideo";
            this.tabPageVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVideo.Size = new System.Drawing.Size(689, 571);
            this.tabPageVideo.TabIndex = 1;
            this.tabPageVideo.Text = "Video";
            this.tabPageVideo.UseVisualStyleBackColor = true;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecording.Size = new System.Drawing.Size(689, 571);
            this.tabPageRecording.TabIndex = 2;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // tabPageInputOutput
            // 
            this.tabPageInputOutput.Location = new System.Drawing.Point(4, 22);
            this.tabPageInputOutput.Name = "tabPageInputOutput";
            this.tabPageInputOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInputOutput.Size = new System.Drawing.Size(689, 571);
            this.tabPageInputOutput.TabIndex = 7;
            this.tabPageInputOutput.Text = "I/O";
            this.tabPageInputOutput.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(689, 571);
            this.tabPageSystem.TabIndex = 4;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // SvrCameraConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlCameraConfiguration);
            this.Name = "SvrCameraConfigurationUi";
            this.Size = new System.Drawing.Size(700, 600);
            this.tabControlCameraConfiguration.ResumeLayout(false);
            this.ResumeLayout(false);
		}

        #endregion
	}
}
