namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceCameras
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
            this.components = new System.ComponentModel.Container();
            this.labelCamera = new System.Windows.Forms.Label();
            this.comboBoxCamera = new System.Windows.Forms.ComboBox();
            this.groupBoxCameraSettings = new System.Windows.Forms.GroupBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.checkBoxDisplayTitle = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDateTime = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionDetection = new System.Windows.Forms.CheckBox();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.numericUpDownSensitivity = new System.Windows.Forms.NumericUpDown();
            this.checkBoxVideoLoss = new System.Windows.Forms.CheckBox();
            this.checkBoxPtzEnabled = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxCameraSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCamera
            // 
            this.labelCamera.AutoSize = true;
            this.labelCamera.Location = new System.Drawing.Point(12, 15);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(76, 13);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "Select camera";
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCamera.Location = new System.Drawing.Point(160, 12);
            this.comboBoxCamera.Name = "comboBoxCamera";
            this.comboBoxCamera.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCamera.TabIndex = 1;
            this.comboBoxCamera.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCamera_SelectionChangeCommitted);
            // 
            // groupBoxCameraSettings
            // 
            this.groupBoxCameraSettings.Controls.Add(this.labelTitle);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxTitle);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxDisplayTitle);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxDisplayDateTime);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxMotionDetection);
            this.groupBoxCameraSettings.Controls.Add(this.labelSensitivity);
            this.groupBoxCameraSettings.Controls.Add(this.numericUpDownSensitivity);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxVideoLoss);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxPtzEnabled);
            this.groupBoxCameraSettings.Location = new System.Drawing.Point(12, 44);
            this.groupBoxCameraSettings.Name = "groupBoxCameraSettings";
            this.groupBoxCameraSettings.Size = new System.Drawing.Size(460, 210);
            this.groupBoxCameraSettings.TabIndex = 2;
            this.groupBoxCameraSettings.TabStop = false;
            this.groupBoxCameraSettings.Text = "Camera settings";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 25);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(64, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Camera title";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(148, 22);
            this.textBoxTitle.MaxLength = 32;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(200, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // checkBoxDisplayTitle
            // 
            this.checkBoxDisplayTitle.AutoSize = true;
            this.checkBoxDisplayTitle.Location = new System.Drawing.Point(15, 52);
            this.checkBoxDisplayTitle.Name = "checkBoxDisplayTitle";
            this.checkBoxDisplayTitle.Size = new System.Drawing.Size(122, 17);
            this.checkBoxDisplayTitle.TabIndex = 2;
            this.checkBoxDisplayTitle.Text = "Display camera title";
            this.checkBoxDisplayTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayDateTime
            // 
            this.checkBoxDisplayDateTime.AutoSize = true;
            this.checkBoxDisplayDateTime.Location = new System.Drawing.Point(15, 78);
            this.checkBoxDisplayDateTime.Name = "checkBoxDisplayDateTime";
            this.checkBoxDisplayDateTime.Size = new System.Drawing.Size(124, 17);
            this.checkBoxDisplayDateTime.TabIndex = 3;
            this.checkBoxDisplayDateTime.Text = "Display date and time";
            this.checkBoxDisplayDateTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxMotionDetection
            // 
            this.checkBoxMotionDetection.AutoSize = true;
            this.checkBoxMotionDetection.Location = new System.Drawing.Point(15, 104);
            this.checkBoxMotionDetection.Name = "checkBoxMotionDetection";
            this.checkBoxMotionDetection.Size = new System.Drawing.Size(105, 17);
            this.checkBoxMotionDetection.TabIndex = 4;
            this.checkBoxMotionDetection.Text = "Motion detection";
            this.checkBoxMotionDetection.UseVisualStyleBackColor = true;
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.Location = new System.Drawing.Point(32, 130);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(95, 13);
            this.labelSensitivity.TabIndex = 5;
            this.labelSensitivity.Text = "Motion sensitivity";
            // 
            // numericUpDownSensitivity
            // 
            this.numericUpDownSensitivity.Location = new System.Drawing.Point(148, 128);
            this.numericUpDownSensitivity.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownSensitivity.Name = "numericUpDownSensitivity";
            this.numericUpDownSensitivity.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSensitivity.TabIndex = 6;
            // 
            // checkBoxVideoLoss
            // 
            this.checkBoxVideoLoss.AutoSize = true;
            this.checkBoxVideoLoss.Location = new System.Drawing.Point(15, 156);
            this.checkBoxVideoLoss.Name = "checkBoxVideoLoss";
            this.checkBoxVideoLoss.Size = new System.Drawing.Size(76, 17);
            this.checkBoxVideoLoss.TabIndex = 7;
            this.checkBoxVideoLoss.Text = "Video loss";
            this.checkBoxVideoLoss.UseVisualStyleBackColor = true;
            // 
            // checkBoxPtzEnabled
            // 
            this.checkBoxPtzEnabled.AutoSize = true;
            this.checkBoxPtzEnabled.Location = new System.Drawing.Point(15, 182);
            this.checkBoxPtzEnabled.Name = "checkBoxPtzEnabled";
            this.checkBoxPtzEnabled.Size = new System.Drawing.Size(87, 17);
            this.checkBoxPtzEnabled.TabIndex = 8;
            this.checkBoxPtzEnabled.Text = "PTZ enabled";
            this.checkBoxPtzEnabled.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HikvisionDeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCamera);
            this.Controls.Add(this.comboBoxCamera);
            this.Controls.Add(this.groupBoxCameraSettings);
            this.Name = "HikvisionDeviceCameras";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionDeviceCameras_Load);
            this.groupBoxCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelCamera;
        protected System.Windows.Forms.ComboBox comboBoxCamera;
        protected System.Windows.Forms.GroupBox groupBoxCameraSettings;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.TextBox textBoxTitle;
        protected System.Windows.Forms.CheckBox checkBoxDisplayTitle;
        protected System.Windows.Forms.CheckBox checkBoxDisplayDateTime;
        protected System.Windows.Forms.CheckBox checkBoxMotionDetection;
        protected System.Windows.Forms.Label labelSensitivity;
        protected System.Windows.Forms.NumericUpDown numericUpDownSensitivity;
        protected System.Windows.Forms.CheckBox checkBoxVideoLoss;
        protected System.Windows.Forms.CheckBox checkBoxPtzEnabled;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
