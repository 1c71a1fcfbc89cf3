namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class Mv7000DeviceConfigurationNetworkTransmitLimits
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
            this.labelAllowedStreams = new System.Windows.Forms.Label();
            this.labelConcurrentStreams = new System.Windows.Forms.Label();
            this.groupBoxStreamCamera = new System.Windows.Forms.GroupBox();
            this.checkBoxIP16Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP15Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP14Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP13Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP12Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP11Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP10Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP09Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP08Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP07Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP06Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP05Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP04Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP03Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP02Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP01Video = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmStream = new System.Windows.Forms.CheckBox();
            this.checkBoxPrimaryStream = new System.Windows.Forms.CheckBox();
            this.checkBoxAlternateStream = new System.Windows.Forms.CheckBox();
            this.labelAllowedChannels = new System.Windows.Forms.Label();
            this.groupBoxRtspStreaming = new System.Windows.Forms.GroupBox();
            this.numericUpDownConcurrentStreams = new System.Windows.Forms.NumericUpDown();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxStreamCamera.SuspendLayout();
            this.groupBoxRtspStreaming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConcurrentStreams)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAllowedStreams
            // 
            this.labelAllowedStreams.AutoEllipsis = true;
            this.labelAllowedStreams.Location = new System.Drawing.Point(10, 32);
            this.labelAllowedStreams.Name = "labelAllowedStreams";
            this.labelAllowedStreams.Size = new System.Drawing.Size(111, 13);
            this.labelAllowedStreams.TabIndex = 0;
            this.labelAllowedStreams.Text = "Allowed Streams";
            // 
            // labelConcurrentStreams
            // 
            this.labelConcurrentStreams.AutoEllipsis = true;
            this.labelConcurrentStreams.Location = new System.Drawing.Point(10, 151);
            this.labelConcurrentStreams.Name = "labelConcurrentStreams";
            this.labelConcurrentStreams.Size = new System.Drawing.Size(111, 13);
            this.labelConcurrentStreams.TabIndex = 11;
            this.labelConcurrentStreams.Text = "Concurrent Streams";
            // 
            // groupBoxStreamCamera
            // 
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP16Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP15Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP14Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP13Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP12Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP11Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP10Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP09Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP08Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP07Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP06Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP05Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP04Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP03Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP02Video);
            this.groupBoxStreamCamera.Controls.Add(this.checkBoxIP01Video);
            this.groupBoxStreamCamera.Location = new System.Drawing.Point(160, 61);
            this.groupBoxStreamCamera.Name = "groupBoxStreamCamera";
            this.groupBoxStreamCamera.Size = new System.Drawing.Size(448, 73);
            this.groupBoxStreamCamera.TabIndex = 89;
            this.groupBoxStreamCamera.TabStop = false;
            this.groupBoxStreamCamera.Text = "Stream Camera";
            // 
            // checkBoxIP16Video
            // 
            this.checkBoxIP16Video.AutoEllipsis = true;
            this.checkBoxIP16Video.Location = new System.Drawing.Point(384, 42);
            this.checkBoxIP16Video.Name = "checkBoxIP16Video";
            this.checkBoxIP16Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP16Video.TabIndex = 15;
            this.checkBoxIP16Video.Tag = "15";
            this.checkBoxIP16Video.Text = "IP16";
            this.checkBoxIP16Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP15Video
            // 
            this.checkBoxIP15Video.AutoEllipsis = true;
            this.checkBoxIP15Video.Location = new System.Drawing.Point(333, 42);
            this.checkBoxIP15Video.Name = "checkBoxIP15Video";
            this.checkBoxIP15Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP15Video.TabIndex = 14;
            this.checkBoxIP15Video.Tag = "14";
            this.checkBoxIP15Video.Text = "IP15";
            this.checkBoxIP15Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP14Video
            // 
            this.checkBoxIP14Video.AutoEllipsis = true;
            this.checkBoxIP14Video.Location = new System.Drawing.Point(279, 42);
            this.checkBoxIP14Video.Name = "checkBoxIP14Video";
            this.checkBoxIP14Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP14Video.TabIndex = 13;
            this.checkBoxIP14Video.Tag = "13";
            this.checkBoxIP14Video.Text = "IP14";
            this.checkBoxIP14Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP13Video
            // 
            this.checkBoxIP13Video.AutoEllipsis = true;
            this.checkBoxIP13Video.Location = new System.Drawing.Point(225, 42);
            this.checkBoxIP13Video.Name = "checkBoxIP13Video";
            this.checkBoxIP13Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP13Video.TabIndex = 12;
            this.checkBoxIP13Video.Tag = "12";
            this.checkBoxIP13Video.Text = "IP13";
            this.checkBoxIP13Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP12Video
            // 
            this.checkBoxIP12Video.AutoEllipsis = true;
            this.checkBoxIP12Video.Location = new System.Drawing.Point(174, 42);
            this.checkBoxIP12Video.Name = "checkBoxIP12Video";
            this.checkBoxIP12Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP12Video.TabIndex = 11;
            this.checkBoxIP12Video.Tag = "11";
            this.checkBoxIP12Video.Text = "IP12";
            this.checkBoxIP12Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP11Video
            // 
            this.checkBoxIP11Video.AutoEllipsis = true;
            this.checkBoxIP11Video.Location = new System.Drawing.Point(121, 42);
            this.checkBoxIP11Video.Name = "checkBoxIP11Video";
            this.checkBoxIP11Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP11Video.TabIndex = 10;
            this.checkBoxIP11Video.Tag = "10";
            this.checkBoxIP11Video.Text = "IP11";
            this.checkBoxIP11Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP10Video
            // 
            this.checkBoxIP10Video.AutoEllipsis = true;
            this.checkBoxIP10Video.Location = new System.Drawing.Point(67, 42);
            this.checkBoxIP10Video.Name = "checkBoxIP10Video";
            this.checkBoxIP10Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP10Video.TabIndex = 9;
            this.checkBoxIP10Video.Tag = "9";
            this.checkBoxIP10Video.Text = "IP10";
            this.checkBoxIP10Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP09Video
            // 
            this.checkBoxIP09Video.AutoEllipsis = true;
            this.checkBoxIP09Video.Location = new System.Drawing.Point(13, 42);
            this.checkBoxIP09Video.Name = "checkBoxIP09Video";
            this.checkBoxIP09Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP09Video.TabIndex = 8;
            this.checkBoxIP09Video.Tag = "8";
            this.checkBoxIP09Video.Text = "IP09";
            this.checkBoxIP09Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP08Video
            // 
            this.checkBoxIP08Video.AutoEllipsis = true;
            this.checkBoxIP08Video.Location = new System.Drawing.Point(384, 19);
            this.checkBoxIP08Video.Name = "checkBoxIP08Video";
            this.checkBoxIP08Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP08Video.TabIndex = 7;
            this.checkBoxIP08Video.Tag = "7";
            this.checkBoxIP08Video.Text = "IP08";
            this.checkBoxIP08Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP07Video
            // 
            this.checkBoxIP07Video.AutoEllipsis = true;
            this.checkBoxIP07Video.Location = new System.Drawing.Point(333, 19);
            this.checkBoxIP07Video.Name = "checkBoxIP07Video";
            this.checkBoxIP07Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP07Video.TabIndex = 6;
            this.checkBoxIP07Video.Tag = "6";
            this.checkBoxIP07Video.Text = "IP07";
            this.checkBoxIP07Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP06Video
            // 
            this.checkBoxIP06Video.AutoEllipsis = true;
            this.checkBoxIP06Video.Location = new System.Drawing.Point(279, 19);
            this.checkBoxIP06Video.Name = "checkBoxIP06Video";
            this.checkBoxIP06Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP06Video.TabIndex = 5;
            this.checkBoxIP06Video.Tag = "5";
            this.checkBoxIP06Video.Text = "IP06";
            this.checkBoxIP06Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP05Video
            // 
            this.checkBoxIP05Video.AutoEllipsis = true;
            this.checkBoxIP05Video.Location = new System.Drawing.Point(225, 19);
            this.checkBoxIP05Video.Name = "checkBoxIP05Video";
            this.checkBoxIP05Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP05Video.TabIndex = 4;
            this.checkBoxIP05Video.Tag = "4";
            this.checkBoxIP05Video.Text = "IP05";
            this.checkBoxIP05Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP04Video
            // 
            this.checkBoxIP04Video.AutoEllipsis = true;
            this.checkBoxIP04Video.Location = new System.Drawing.Point(174, 19);
            this.checkBoxIP04Video.Name = "checkBoxIP04Video";
            this.checkBoxIP04Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP04Video.TabIndex = 3;
            this.checkBoxIP04Video.Tag = "3";
            this.checkBoxIP04Video.Text = "IP04";
            this.checkBoxIP04Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP03Video
            // 
            this.checkBoxIP03Video.AutoEllipsis = true;
            this.checkBoxIP03Video.Location = new System.Drawing.Point(121, 19);
            this.checkBoxIP03Video.Name = "checkBoxIP03Video";
            this.checkBoxIP03Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP03Video.TabIndex = 2;
            this.checkBoxIP03Video.Tag = "2";
            this.checkBoxIP03Video.Text = "IP03";
            this.checkBoxIP03Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP02Video
            // 
            this.checkBoxIP02Video.AutoEllipsis = true;
            this.checkBoxIP02Video.Location = new System.Drawing.Point(67, 19);
            this.checkBoxIP02Video.Name = "checkBoxIP02Video";
            this.checkBoxIP02Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP02Video.TabIndex = 1;
            this.checkBoxIP02Video.Tag = "1";
            this.checkBoxIP02Video.Text = "IP02";
            this.checkBoxIP02Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxIP01Video
            // 
            this.checkBoxIP01Video.AutoEllipsis = true;
            this.checkBoxIP01Video.Location = new System.Drawing.Point(13, 19);
            this.checkBoxIP01Video.Name = "checkBoxIP01Video";
            this.checkBoxIP01Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP01Video.TabIndex = 0;
            this.checkBoxIP01Video.Tag = "0";
            this.checkBoxIP01Video.Text = "IP01";
            this.checkBoxIP01Video.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmStream
            // 
            this.checkBoxAlarmStream.Location = new System.Drawing.Point(160, 27);
            this.checkBoxAlarmStream.Name = "checkBoxAlarmStream";
            this.checkBoxAlarmStream.Size = new System.Drawing.Size(112, 23);
            this.checkBoxAlarmStream.TabIndex = 90;
            this.checkBoxAlarmStream.Tag = "1";
            this.checkBoxAlarmStream.Text = "Alarm Stream";
            this.checkBoxAlarmStream.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrimaryStream
            // 
            this.checkBoxPrimaryStream.Location = new System.Drawing.Point(301, 27);
            this.checkBoxPrimaryStream.Name = "checkBoxPrimaryStream";
            this.checkBoxPrimaryStream.Size = new System.Drawing.Size(112, 23);
            this.checkBoxPrimaryStream.TabIndex = 91;
            this.checkBoxPrimaryStream.Tag = "1";
            this.checkBoxPrimaryStream.Text = "Primary Stream";
            this.checkBoxPrimaryStream.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlternateStream
            // 
            this.checkBoxAlternateStream.Location = new System.Drawing.Point(442, 27);
            this.checkBoxAlternateStream.Name = "checkBoxAlternateStream";
            this.checkBoxAlternateStream.Size = new System.Drawing.Size(112, 23);
            this.checkBoxAlternateStream.TabIndex = 92;
            this.checkBoxAlternateStream.Tag = "1";
            this.checkBoxAlternateStream.Text = "Alternate Stream";
            this.checkBoxAlternateStream.UseVisualStyleBackColor = true;
            // 
            // labelAllowedChannels
            // 
            this.labelAllowedChannels.AutoEllipsis = true;
            this.labelAllowedChannels.Location = new System.Drawing.Point(10, 65);
            this.labelAllowedChannels.Name = "labelAllowedChannels";
            this.labelAllowedChannels.Size = new System.Drawing.Size(111, 13);
            this.labelAllowedChannels.TabIndex = 93;
            this.labelAllowedChannels.Text = "Allowed Channels";
            // 
            // groupBoxRtspStreaming
            // 
            this.groupBoxRtspStreaming.Controls.Add(this.numericUpDownConcurrentStreams);
            this.groupBoxRtspStreaming.Controls.Add(this.labelAllowedChannels);
            this.groupBoxRtspStreaming.Controls.Add(this.checkBoxAlternateStream);
            this.groupBoxRtspStreaming.Controls.Add(this.checkBoxPrimaryStream);
            this.groupBoxRtspStreaming.Controls.Add(this.checkBoxAlarmStream);
            this.groupBoxRtspStreaming.Controls.Add(this.groupBoxStreamCamera);
            this.groupBoxRtspStreaming.Controls.Add(this.labelConcurrentStreams);
            this.groupBoxRtspStreaming.Controls.Add(this.labelAllowedStreams);
            this.groupBoxRtspStreaming.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRtspStreaming.Name = "groupBoxRtspStreaming";
            this.groupBoxRtspStreaming.Size = new System.Drawing.Size(635, 207);
            this.groupBoxRtspStreaming.TabIndex = 27;
            this.groupBoxRtspStreaming.TabStop = false;
            this.groupBoxRtspStreaming.Text = "RTSP Streaming";
            // 
            // numericUpDownConcurrentStreams
            // 
            this.numericUpDownConcurrentStreams.Location = new System.Drawing.Point(160, 146);
            this.numericUpDownConcurrentStreams.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownConcurrentStreams.Name = "numericUpDownConcurrentStreams";
            this.numericUpDownConcurrentStreams.Size = new System.Drawing.Size(76, 20);
            this.numericUpDownConcurrentStreams.TabIndex = 96;
            this.numericUpDownConcurrentStreams.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(572, 225);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 29;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(491, 225);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 30;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // Mv7000DeviceConfigurationNetworkTransmitLimits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(664, 262);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxRtspStreaming);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(670, 290);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(670, 290);
            this.Name = "Mv7000DeviceConfigurationNetworkTransmitLimits";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Transmission Limits";
            this.groupBoxStreamCamera.ResumeLayout(false);
            this.groupBoxRtspStreaming.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConcurrentStreams)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelAllowedStreams;
        private System.Windows.Forms.Label labelConcurrentStreams;
        protected System.Windows.Forms.GroupBox groupBoxStreamCamera;
        private System.Windows.Forms.CheckBox checkBoxIP16Video;
        private System.Windows.Forms.CheckBox checkBoxIP15Video;
        private System.Windows.Forms.CheckBox checkBoxIP14Video;
        private System.Windows.Forms.CheckBox checkBoxIP13Video;
        private System.Windows.Forms.CheckBox checkBoxIP12Video;
        private System.Windows.Forms.CheckBox checkBoxIP11Video;
        private System.Windows.Forms.CheckBox checkBoxIP10Video;
        private System.Windows.Forms.CheckBox checkBoxIP09Video;
        private System.Windows.Forms.CheckBox checkBoxIP08Video;
        private System.Windows.Forms.CheckBox checkBoxIP07Video;
        private System.Windows.Forms.CheckBox checkBoxIP06Video;
        private System.Windows.Forms.CheckBox checkBoxIP05Video;
        private System.Windows.Forms.CheckBox checkBoxIP04Video;
        private System.Windows.Forms.CheckBox checkBoxIP03Video;
        private System.Windows.Forms.CheckBox checkBoxIP02Video;
        private System.Windows.Forms.CheckBox checkBoxIP01Video;
        private System.Windows.Forms.CheckBox checkBoxAlarmStream;
        private System.Windows.Forms.CheckBox checkBoxPrimaryStream;
        private System.Windows.Forms.CheckBox checkBoxAlternateStream;
        private System.Windows.Forms.Label labelAllowedChannels;
        private System.Windows.Forms.GroupBox groupBoxRtspStreaming;
        private System.Windows.Forms.NumericUpDown numericUpDownConcurrentStreams;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
