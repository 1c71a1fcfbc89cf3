namespace FenvoBex.Hal.Vendors.DynaColor
{
    partial class Tvr30DeviceCameras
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
            this.components = new System.ComponentModel.Container();
            this.labelCamera = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.checkBoxCovert = new System.Windows.Forms.CheckBox();
            this.checkBoxNotInUse = new System.Windows.Forms.CheckBox();
            this.checkBoxAudioOff = new System.Windows.Forms.CheckBox();
            this.groupBoxAdjustVideo = new System.Windows.Forms.GroupBox();
            this.labelBrightness = new System.Windows.Forms.Label();
            this.numericBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelContrast = new System.Windows.Forms.Label();
            this.numericContrast = new System.Windows.Forms.NumericUpDown();
            this.labelSaturation = new System.Windows.Forms.Label();
            this.numericSaturation = new System.Windows.Forms.NumericUpDown();
            this.labelHue = new System.Windows.Forms.Label();
            this.numericHue = new System.Windows.Forms.NumericUpDown();
            this.labelVideoLoss = new System.Windows.Forms.Label();
            this.comboBoxVideoLoss = new System.Windows.Forms.ComboBox();
            this.labelMotion = new System.Windows.Forms.Label();
            this.comboBoxMotion = new System.Windows.Forms.ComboBox();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.numericSensitivity = new System.Windows.Forms.NumericUpDown();
            this.labelAreaThreshold = new System.Windows.Forms.Label();
            this.numericAreaThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelPtzProtocol = new System.Windows.Forms.Label();
            this.comboBoxPtzProtocol = new System.Windows.Forms.ComboBox();
            this.labelPtzAddress = new System.Windows.Forms.Label();
            this.numericPtzAddress = new System.Windows.Forms.NumericUpDown();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreaThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPtzAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCamera
            // 
            this.labelCamera.Location = new System.Drawing.Point(16, 19);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(50, 13);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.AutoSize = true;
            this.labelCamera.Text = "Camera";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.Location = new System.Drawing.Point(140, 16);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(80, 21);
            this.comboBoxChannel.TabIndex = 1;
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxChannel_SelectionChangeCommitted);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(16, 49);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(60, 13);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.AutoSize = true;
            this.labelTitle.Text = "Camera Title";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(140, 46);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(200, 20);
            this.textBoxTitle.TabIndex = 3;
            this.textBoxTitle.MaxLength = 16;
            // 
            // checkBoxCovert
            // 
            this.checkBoxCovert.Location = new System.Drawing.Point(140, 76);
            this.checkBoxCovert.Name = "checkBoxCovert";
            this.checkBoxCovert.Size = new System.Drawing.Size(200, 17);
            this.checkBoxCovert.TabIndex = 4;
            this.checkBoxCovert.Text = "Covert";
            // 
            // checkBoxNotInUse
            // 
            this.checkBoxNotInUse.Location = new System.Drawing.Point(140, 99);
            this.checkBoxNotInUse.Name = "checkBoxNotInUse";
            this.checkBoxNotInUse.Size = new System.Drawing.Size(200, 17);
            this.checkBoxNotInUse.TabIndex = 5;
            this.checkBoxNotInUse.Text = "Camera not in use";
            // 
            // checkBoxAudioOff
            // 
            this.checkBoxAudioOff.Location = new System.Drawing.Point(140, 122);
            this.checkBoxAudioOff.Name = "checkBoxAudioOff";
            this.checkBoxAudioOff.Size = new System.Drawing.Size(200, 17);
            this.checkBoxAudioOff.TabIndex = 6;
            this.checkBoxAudioOff.Text = "Audio off";
            // 
            // groupBoxAdjustVideo
            // 
            this.groupBoxAdjustVideo.Controls.Add(this.labelBrightness);
            this.groupBoxAdjustVideo.Controls.Add(this.numericBrightness);
            this.groupBoxAdjustVideo.Controls.Add(this.labelContrast);
            this.groupBoxAdjustVideo.Controls.Add(this.numericContrast);
            this.groupBoxAdjustVideo.Controls.Add(this.labelSaturation);
            this.groupBoxAdjustVideo.Controls.Add(this.numericSaturation);
            this.groupBoxAdjustVideo.Controls.Add(this.labelHue);
            this.groupBoxAdjustVideo.Controls.Add(this.numericHue);
            this.groupBoxAdjustVideo.Location = new System.Drawing.Point(16, 150);
            this.groupBoxAdjustVideo.Name = "groupBoxAdjustVideo";
            this.groupBoxAdjustVideo.Size = new System.Drawing.Size(330, 140);
            this.groupBoxAdjustVideo.TabIndex = 7;
            this.groupBoxAdjustVideo.Text = "Adjust Video";
            // 
            // labelBrightness
            // 
            this.labelBrightness.Location = new System.Drawing.Point(12, 24);
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Size = new System.Drawing.Size(60, 13);
            this.labelBrightness.TabIndex = 8;
            this.labelBrightness.AutoSize = true;
            this.labelBrightness.Text = "Brightness";
            // 
            // numericBrightness
            // 
            this.numericBrightness.Location = new System.Drawing.Point(124, 22);
            this.numericBrightness.Name = "numericBrightness";
            this.numericBrightness.Size = new System.Drawing.Size(80, 20);
            this.numericBrightness.TabIndex = 9;
            this.numericBrightness.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelContrast
            // 
            this.labelContrast.Location = new System.Drawing.Point(12, 52);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(60, 13);
            this.labelContrast.TabIndex = 10;
            this.labelContrast.AutoSize = true;
            this.labelContrast.Text = "Contrast";
            // 
            // numericContrast
            // 
            this.numericContrast.Location = new System.Drawing.Point(124, 50);
            this.numericContrast.Name = "numericContrast";
            this.numericContrast.Size = new System.Drawing.Size(80, 20);
            this.numericContrast.TabIndex = 11;
            this.numericContrast.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelSaturation
            // 
            this.labelSaturation.Location = new System.Drawing.Point(12, 80);
            this.labelSaturation.Name = "labelSaturation";
            this.labelSaturation.Size = new System.Drawing.Size(60, 13);
            this.labelSaturation.TabIndex = 12;
            this.labelSaturation.AutoSize = true;
            this.labelSaturation.Text = "Saturation";
            // 
            // numericSaturation
            // 
            this.numericSaturation.Location = new System.Drawing.Point(124, 78);
            this.numericSaturation.Name = "numericSaturation";
            this.numericSaturation.Size = new System.Drawing.Size(80, 20);
            this.numericSaturation.TabIndex = 13;
            this.numericSaturation.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelHue
            // 
            this.labelHue.Location = new System.Drawing.Point(12, 108);
            this.labelHue.Name = "labelHue";
            this.labelHue.Size = new System.Drawing.Size(60, 13);
            this.labelHue.TabIndex = 14;
            this.labelHue.AutoSize = true;
            this.labelHue.Text = "Hue";
            // 
            // numericHue
            // 
            this.numericHue.Location = new System.Drawing.Point(124, 106);
            this.numericHue.Name = "numericHue";
            this.numericHue.Size = new System.Drawing.Size(80, 20);
            this.numericHue.TabIndex = 15;
            this.numericHue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelVideoLoss
            // 
            this.labelVideoLoss.Location = new System.Drawing.Point(16, 303);
            this.labelVideoLoss.Name = "labelVideoLoss";
            this.labelVideoLoss.Size = new System.Drawing.Size(120, 13);
            this.labelVideoLoss.TabIndex = 16;
            this.labelVideoLoss.AutoSize = true;
            this.labelVideoLoss.Text = "Video Loss Detection";
            // 
            // comboBoxVideoLoss
            // 
            this.comboBoxVideoLoss.Location = new System.Drawing.Point(140, 300);
            this.comboBoxVideoLoss.Name = "comboBoxVideoLoss";
            this.comboBoxVideoLoss.Size = new System.Drawing.Size(120, 21);
            this.comboBoxVideoLoss.TabIndex = 17;
            this.comboBoxVideoLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelMotion
            // 
            this.labelMotion.Location = new System.Drawing.Point(16, 333);
            this.labelMotion.Name = "labelMotion";
            this.labelMotion.Size = new System.Drawing.Size(120, 13);
            this.labelMotion.TabIndex = 18;
            this.labelMotion.AutoSize = true;
            this.labelMotion.Text = "Motion Detection";
            // 
            // comboBoxMotion
            // 
            this.comboBoxMotion.Location = new System.Drawing.Point(140, 330);
            this.comboBoxMotion.Name = "comboBoxMotion";
            this.comboBoxMotion.Size = new System.Drawing.Size(120, 21);
            this.comboBoxMotion.TabIndex = 19;
            this.comboBoxMotion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.Location = new System.Drawing.Point(16, 363);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(120, 13);
            this.labelSensitivity.TabIndex = 20;
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.Text = "Sensitivity";
            // 
            // numericSensitivity
            // 
            this.numericSensitivity.Location = new System.Drawing.Point(140, 361);
            this.numericSensitivity.Name = "numericSensitivity";
            this.numericSensitivity.Size = new System.Drawing.Size(80, 20);
            this.numericSensitivity.TabIndex = 21;
            this.numericSensitivity.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // labelAreaThreshold
            // 
            this.labelAreaThreshold.Location = new System.Drawing.Point(16, 393);
            this.labelAreaThreshold.Name = "labelAreaThreshold";
            this.labelAreaThreshold.Size = new System.Drawing.Size(120, 13);
            this.labelAreaThreshold.TabIndex = 22;
            this.labelAreaThreshold.AutoSize = true;
            this.labelAreaThreshold.Text = "Area Threshold";
            // 
            // numericAreaThreshold
            // 
            this.numericAreaThreshold.Location = new System.Drawing.Point(140, 391);
            this.numericAreaThreshold.Name = "numericAreaThreshold";
            this.numericAreaThreshold.Size = new System.Drawing.Size(80, 20);
            this.numericAreaThreshold.TabIndex = 23;
            this.numericAreaThreshold.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // labelPtzProtocol
            // 
            this.labelPtzProtocol.Location = new System.Drawing.Point(16, 423);
            this.labelPtzProtocol.Name = "labelPtzProtocol";
            this.labelPtzProtocol.Size = new System.Drawing.Size(120, 13);
            this.labelPtzProtocol.TabIndex = 24;
            this.labelPtzProtocol.AutoSize = true;
            this.labelPtzProtocol.Text = "PTZ Protocol";
            // 
            // comboBoxPtzProtocol
            // 
            this.comboBoxPtzProtocol.Location = new System.Drawing.Point(140, 420);
            this.comboBoxPtzProtocol.Name = "comboBoxPtzProtocol";
            this.comboBoxPtzProtocol.Size = new System.Drawing.Size(120, 21);
            this.comboBoxPtzProtocol.TabIndex = 25;
            this.comboBoxPtzProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelPtzAddress
            // 
            this.labelPtzAddress.Location = new System.Drawing.Point(16, 453);
            this.labelPtzAddress.Name = "labelPtzAddress";
            this.labelPtzAddress.Size = new System.Drawing.Size(120, 13);
            this.labelPtzAddress.TabIndex = 26;
            this.labelPtzAddress.AutoSize = true;
            this.labelPtzAddress.Text = "PTZ Address";
            // 
            // numericPtzAddress
            // 
            this.numericPtzAddress.Location = new System.Drawing.Point(140, 451);
            this.numericPtzAddress.Name = "numericPtzAddress";
            this.numericPtzAddress.Size = new System.Drawing.Size(80, 20);
            this.numericPtzAddress.TabIndex = 27;
            this.numericPtzAddress.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvr30DeviceCameras
            // 
            this.Controls.Add(this.labelCamera);
            this.Controls.Add(this.comboBoxChannel);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.checkBoxCovert);
            this.Controls.Add(this.checkBoxNotInUse);
            this.Controls.Add(this.checkBoxAudioOff);
            this.Controls.Add(this.groupBoxAdjustVideo);
            this.Controls.Add(this.labelVideoLoss);
            this.Controls.Add(this.comboBoxVideoLoss);
            this.Controls.Add(this.labelMotion);
            this.Controls.Add(this.comboBoxMotion);
            this.Controls.Add(this.labelSensitivity);
            this.Controls.Add(this.numericSensitivity);
            this.Controls.Add(this.labelAreaThreshold);
            this.Controls.Add(this.numericAreaThreshold);
            this.Controls.Add(this.labelPtzProtocol);
            this.Controls.Add(this.comboBoxPtzProtocol);
            this.Controls.Add(this.labelPtzAddress);
            this.Controls.Add(this.numericPtzAddress);
            this.Name = "Tvr30DeviceCameras";
            this.Size = new System.Drawing.Size(737, 578);
            this.Load += new System.EventHandler(this.Tvr30DeviceCameras_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreaThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPtzAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCamera;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.CheckBox checkBoxCovert;
        private System.Windows.Forms.CheckBox checkBoxNotInUse;
        private System.Windows.Forms.CheckBox checkBoxAudioOff;
        private System.Windows.Forms.GroupBox groupBoxAdjustVideo;
        private System.Windows.Forms.Label labelBrightness;
        private System.Windows.Forms.NumericUpDown numericBrightness;
        private System.Windows.Forms.Label labelContrast;
        private System.Windows.Forms.NumericUpDown numericContrast;
        private System.Windows.Forms.Label labelSaturation;
        private System.Windows.Forms.NumericUpDown numericSaturation;
        private System.Windows.Forms.Label labelHue;
        private System.Windows.Forms.NumericUpDown numericHue;
        private System.Windows.Forms.Label labelVideoLoss;
        private System.Windows.Forms.ComboBox comboBoxVideoLoss;
        private System.Windows.Forms.Label labelMotion;
        private System.Windows.Forms.ComboBox comboBoxMotion;
        private System.Windows.Forms.Label labelSensitivity;
        private System.Windows.Forms.NumericUpDown numericSensitivity;
        private System.Windows.Forms.Label labelAreaThreshold;
        private System.Windows.Forms.NumericUpDown numericAreaThreshold;
        private System.Windows.Forms.Label labelPtzProtocol;
        private System.Windows.Forms.ComboBox comboBoxPtzProtocol;
        private System.Windows.Forms.Label labelPtzAddress;
        private System.Windows.Forms.NumericUpDown numericPtzAddress;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
