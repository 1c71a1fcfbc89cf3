namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceConfigurationUi
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void  InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCameras = new System.Windows.Forms.TabPage();
            this.tabPageRecording = new System.Windows.Forms.TabPage();
            this.tabPageAlarms = new System.Windows.Forms.TabPage();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add( this.tabPageCameras );
            this.tabControlMain.Controls.Add( this.tabPageRecording );
            this.tabControlMain.Controls.Add( this.tabPageAlarms );
            this.tabControlMain.Controls.Add( this.tabPageNetwork );
            this.tabControlMain.Controls.Add( this.tabPageNotifications );
            this.tabControlMain.Controls.Add( this.tabPageSystem );
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point( 0, 0 );
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size( 762, 654 );
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler( this.tabControlMain_Selecting );
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageCameras.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageCameras.TabIndex = 4;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageRecording.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageAlarms.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageNetwork.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageNotifications.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageNotifications.TabIndex = 5;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageSystem.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageSystem.TabIndex = 6;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // HikvisionDeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tabControlMain );
            this.Name = "HikvisionDeviceConfigurationUi";
            this.Size = new System.Drawing.Size( 762, 654 );
            this.Load += new System.EventHandler( this.HikvisionDeviceConfigurationUi_Load );
            this.tabControlMain.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        protected System.Windows.Forms.TabControl tabControlMain;
        protected System.Windows.Forms.TabPage tabPageCameras;
        protected System.Windows.Forms.TabPage tabPageRecording;
        protected System.Windows.Forms.TabPage tabPageAlarms;
        protected System.Windows.Forms.TabPage tabPageNetwork;
        protected System.Windows.Forms.TabPage tabPageNotifications;
        protected System.Windows.Forms.TabPage tabPageSystem;
    }
}
