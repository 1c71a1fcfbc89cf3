namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionCameraIpConfigurationDiscovery105
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblVideoInputFormat = new System.Windows.Forms.Label();
            this.lblBandwidthDesc = new System.Windows.Forms.Label();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblVidCodec = new System.Windows.Forms.Label();
            this.tbarQuality = new System.Windows.Forms.TrackBar();
            this.cboFrameRate = new System.Windows.Forms.ComboBox();
            this.comboBoxResolutionStreamPrimary = new System.Windows.Forms.ComboBox();
            this.lblEstimatedBitRate = new System.Windows.Forms.Label();
            this.lblEstBitrate = new System.Windows.Forms.Label();
            this.comboBoxResolutionStreamAlternate = new System.Windows.Forms.ComboBox();
            this.cboFrameRateAlt = new System.Windows.Forms.ComboBox();
            this.PrimaryGroupBox = new System.Windows.Forms.GroupBox();
            this.comboBox_Format = new System.Windows.Forms.ComboBox();
            this.lblCodec = new System.Windows.Forms.Label();
            this.AlternateGroupBox = new System.Windows.Forms.GroupBox();
            this.lblVideoFormatAlt = new System.Windows.Forms.Label();
            this.lblCodecAlt = new System.Windows.Forms.Label();
            this.linkLabel_CameraConfiguration = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tbarQuality)).BeginInit();
            this.PrimaryGroupBox.SuspendLayout();
            this.AlternateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVideoInputFormat
            // 
            this.lblVideoInputFormat.AutoEllipsis = true;
            this.lblVideoInputFormat.ForeColor = System.Drawing.Color.Black;
            this.lblVideoInputFormat.Location = new System.Drawing.Point(13, 48);
            this.lblVideoInputFormat.Name = "lblVideoInputFormat";
            this.lblVideoInputFormat.Size = new System.Drawing.Size(125, 13);
            this.lblVideoInputFormat.TabIndex = 61;
            this.lblVideoInputFormat.Text = "Input Format";
            // 
            // lblBandwidthDesc
            // 
            this.lblBandwidthDesc.AutoEllipsis = true;
            this.lblBandwidthDesc.ForeColor = System.Drawing.Color.Black;
            this.lblBandwidthDesc.Location = new System.Drawing.Point(13, 176);
            this.lblBandwidthDesc.Name = "lblBandwidthDesc";
            this.lblBandwidthDesc.Size = new System.Drawing.Size(125, 13);
            this.lblBandwidthDesc.TabIndex = 60;
            this.lblBandwidthDesc.Text = "Bandwidth";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoEllipsis = true;
            this.lblFrameRate.ForeColor = System.Drawing.Color.Black;
            this.lblFrameRate.Location = new System.Drawing.Point(13, 138);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(125, 13);
            this.lblFrameRate.TabIndex = 59;
            this.lblFrameRate.Text = "Frame Rate";
            // 
            // lblResolution
            // 
            this.lblResolution.AutoEllipsis = true;
            this.lblResolution.ForeColor = System.Drawing.Color.Black;
            this.lblResolution.Location = new System.Drawing.Point(13, 108);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(125, 13);
            this.lblResolution.TabIndex = 58;
            this.lblResolution.Text = "Resolution";
            // 
            // lblVidCodec
            // 
            this.lblVidCodec.AutoEllipsis = true;
            this.lblVidCodec.ForeColor = System.Drawing.Color.Black;
            this.lblVidCodec.Location = new System.Drawing.Point(13, 78);
            this.lblVidCodec.Name = "lblVidCodec";
            this.lblVidCodec.Size = new System.Drawing.Size(125, 13);
            this.lblVidCodec.TabIndex = 57;
            this.lblVidCodec.Text = "Codec";
            // 
            // tbarQuality
            // 
            this.tbarQuality.AutoSize = false;
            this.tbarQuality.BackColor = System.Drawing.Color.White;
            this.tbarQuality.LargeChange = 1;
            this.tbarQuality.Location = new System.Drawing.Point(3, 143);
            this.tbarQuality.Margin = new System.Windows.Forms.Padding(0);
            this.tbarQuality.Maximum = 60;
            this.tbarQuality.Minimum = 1;
            this.tbarQuality.Name = "tbarQuality";
            this.tbarQuality.Size = new System.Drawing.Size(112, 30);
            this.tbarQuality.TabIndex = 9;
            this.tbarQuality.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarQuality.Value = 1;
            this.tbarQuality.Scroll += new System.EventHandler(this.tbarQuality_Scroll);
            // 
            // cboFrameRate
            // 
            this.cboFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate.FormattingEnabled = true;
            this.cboFrameRate.Location = new System.Drawing.Point(8, 109);
            this.cboFrameRate.Name = "cboFrameRate";
            this.cboFrameRate.Size = new System.Drawing.Size(104, 21);
            this.cboFrameRate.TabIndex = 7;
            // 
            // comboBoxResolutionStreamPrimary
            // 
            this.comboBoxResolutionStreamPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolutionStreamPrimary.FormattingEnabled = true;
            this.comboBoxResolutionStreamPrimary.Location = new System.Drawing.Point(8, 79);
            this.comboBoxResolutionStreamPrimary.Name = "cboResolution";
            this.comboBoxResolutionStreamPrimary.Size = new System.Drawing.Size(104, 21);
            this.comboBoxResolutionStreamPrimary.TabIndex = 6;
            // 
            // lblEstimatedBitRate
            // 
            this.lblEstimatedBitRate.AutoEllipsis = true;
            this.lblEstimatedBitRate.ForeColor = System.Drawing.Color.Black;
            this.lblEstimatedBitRate.Location = new System.Drawing.Point(13, 211);
            this.lblEstimatedBitRate.Name = "lblEstimatedBitRate";
            this.lblEstimatedBitRate.Size = new System.Drawing.Size(125, 13);
            this.lblEstimatedBitRate.TabIndex = 113;
            this.lblEstimatedBitRate.Text = "Estimated Bitrate ( Kbps )";
            // 
            // lblEstBitrate
            // 
            this.lblEstBitrate.AutoSize = true;
            this.lblEstBitrate.BackColor = System.Drawing.Color.Transparent;
            this.lblEstBitrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstBitrate.ForeColor = System.Drawing.Color.Black;
            this.lblEstBitrate.Location = new System.Drawing.Point(5, 186);
            this.lblEstBitrate.Name = "lblEstBitrate";
            this.lblEstBitrate.Size = new System.Drawing.Size(14, 13);
            this.lblEstBitrate.TabIndex = 114;
            this.lblEstBitrate.Text = "0";
            // 
            // comboBoxResolutionStreamAlternate
            // 
            this.comboBoxResolutionStreamAlternate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolutionStreamAlternate.FormattingEnabled = true;
            this.comboBoxResolutionStreamAlternate.Location = new System.Drawing.Point(18, 79);
            this.comboBoxResolutionStreamAlternate.Name = "cboResolutionAlt";
            this.comboBoxResolutionStreamAlternate.Size = new System.Drawing.Size(104, 21);
            this.comboBoxResolutionStreamAlternate.TabIndex = 118;
            // 
            // cboFrameRateAlt
            // 
            this.cboFrameRateAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRateAlt.FormattingEnabled = true;
            this.cboFrameRateAlt.Location = new System.Drawing.Point(18, 109);
            this.cboFrameRateAlt.Name = "cboFrameRateAlt";
            this.cboFrameRateAlt.Size = new System.Drawing.Size(104, 21);
            this.cboFrameRateAlt.TabIndex = 120;
            // 
            // PrimaryGroupBox
            // 
            this.PrimaryGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.PrimaryGroupBox.Controls.Add(this.comboBox_Format);
            this.PrimaryGroupBox.Controls.Add(this.lblCodec);
            this.PrimaryGroupBox.Controls.Add(this.lblEstBitrate);
            this.PrimaryGroupBox.Controls.Add(this.tbarQuality);
            this.PrimaryGroupBox.Controls.Add(this.comboBoxResolutionStreamPrimary);
            this.PrimaryGroupBox.Controls.Add(this.cboFrameRate);
            this.PrimaryGroupBox.Location = new System.Drawing.Point(144, 26);
            this.PrimaryGroupBox.Name = "PrimaryGroupBox";
            this.PrimaryGroupBox.Size = new System.Drawing.Size(132, 344);
            this.PrimaryGroupBox.TabIndex = 0;
            this.PrimaryGroupBox.TabStop = false;
            this.PrimaryGroupBox.Text = "Primary Stream";
            // 
            // comboBox_Format
            // 
            this.comboBox_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Format.Enabled = false;
            this.comboBox_Format.FormattingEnabled = true;
            this.comboBox_Format.Items.AddRange(new object[] {
            "NTSC_M",
            "PAL_BGHI"});
            this.comboBox_Format.Location = new System.Drawing.Point(8, 24);
            this.comboBox_Format.Name = "comboBox_Format";
            this.comboBox_Format.Size = new System.Drawing.Size(104, 21);
            this.comboBox_Format.TabIndex = 124;
            this.comboBox_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_Format_SelectedIndexChanged);
            // 
            // lblCodec
            // 
            this.lblCodec.AutoEllipsis = true;
            this.lblCodec.Location = new System.Drawing.Point(8, 52);
            this.lblCodec.Name = "lblCodec";
            this.lblCodec.Size = new System.Drawing.Size(104, 13);
            this.lblCodec.TabIndex = 115;
            this.lblCodec.Text = "<Codec>";
            // 
            // AlternateGroupBox
            // 
            this.AlternateGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.AlternateGroupBox.Controls.Add(this.lblVideoFormatAlt);
            this.AlternateGroupBox.Controls.Add(this.lblCodecAlt);
            this.AlternateGroupBox.Controls.Add(this.cboFrameRateAlt);
            this.AlternateGroupBox.Controls.Add(this.comboBoxResolutionStreamAlternate);
            this.AlternateGroupBox.Location = new System.Drawing.Point(282, 26);
            this.AlternateGroupBox.Name = "AlternateGroupBox";
            this.AlternateGroupBox.Size = new System.Drawing.Size(141, 344);
            this.AlternateGroupBox.TabIndex = 131;
            this.AlternateGroupBox.TabStop = false;
            this.AlternateGroupBox.Text = "Alternate Stream";
            // 
            // lblVideoFormatAlt
            // 
            this.lblVideoFormatAlt.AutoEllipsis = true;
            this.lblVideoFormatAlt.Location = new System.Drawing.Point(18, 24);
            this.lblVideoFormatAlt.Name = "lblVideoFormatAlt";
            this.lblVideoFormatAlt.Size = new System.Drawing.Size(104, 13);
            this.lblVideoFormatAlt.TabIndex = 122;
            this.lblVideoFormatAlt.Text = "<Input Format>";
            // 
            // lblCodecAlt
            // 
            this.lblCodecAlt.AutoEllipsis = true;
            this.lblCodecAlt.Location = new System.Drawing.Point(18, 52);
            this.lblCodecAlt.Name = "lblCodecAlt";
            this.lblCodecAlt.Size = new System.Drawing.Size(104, 13);
            this.lblCodecAlt.TabIndex = 121;
            this.lblCodecAlt.Text = "<Codec>";
            // 
            // linkLabel_CameraConfiguration
            // 
            this.linkLabel_CameraConfiguration.AutoEllipsis = true;
            this.linkLabel_CameraConfiguration.Location = new System.Drawing.Point(87, 381);
            this.linkLabel_CameraConfiguration.Name = "linkLabel_CameraConfiguration";
            this.linkLabel_CameraConfiguration.Size = new System.Drawing.Size(274, 13);
            this.linkLabel_CameraConfiguration.TabIndex = 132;
            this.linkLabel_CameraConfiguration.TabStop = true;
            this.linkLabel_CameraConfiguration.Text = "Click here to navigate to camera configuration web page";
            this.linkLabel_CameraConfiguration.Visible = false;
            this.linkLabel_CameraConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_CameraConfiguration_LinkClicked);
            // 
            // HikvisionCameraIpConfigurationDiscovery105
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.linkLabel_CameraConfiguration);
            this.Controls.Add(this.AlternateGroupBox);
            this.Controls.Add(this.lblEstimatedBitRate);
            this.Controls.Add(this.lblVideoInputFormat);
            this.Controls.Add(this.lblBandwidthDesc);
            this.Controls.Add(this.lblFrameRate);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.lblVidCodec);
            this.Controls.Add(this.PrimaryGroupBox);
            this.Name = "HikvisionCameraIpConfigurationDiscovery105";
            this.Size = new System.Drawing.Size(426, 402);
            this.Tag = "Video";
            ((System.ComponentModel.ISupportInitialize)(this.tbarQuality)).EndInit();
            this.PrimaryGroupBox.ResumeLayout(false);
            this.PrimaryGroupBox.PerformLayout();
            this.AlternateGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblVideoInputFormat;
        private System.Windows.Forms.Label lblBandwidthDesc;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Label lblVidCodec;
        private System.Windows.Forms.TrackBar tbarQuality;
        private System.Windows.Forms.ComboBox cboFrameRate;
        private System.Windows.Forms.ComboBox comboBoxResolutionStreamPrimary;
        private System.Windows.Forms.Label lblEstimatedBitRate;
        private System.Windows.Forms.Label lblEstBitrate;
        private System.Windows.Forms.ComboBox comboBoxResolutionStreamAlternate;
        private System.Windows.Forms.ComboBox cboFrameRateAlt;
        private System.Windows.Forms.Label lblCodec;
        private System.Windows.Forms.Label lblCodecAlt;
        private System.Windows.Forms.Label lblVideoFormatAlt;
        private System.Windows.Forms.LinkLabel linkLabel_CameraConfiguration;
        protected System.Windows.Forms.GroupBox PrimaryGroupBox;
        protected System.Windows.Forms.ComboBox comboBox_Format;
        protected System.Windows.Forms.GroupBox AlternateGroupBox;
    }
}
