namespace FenvoBex.Hal
{
	partial class DeviceConnectUi
	{
		private System.ComponentModel.IContainer components;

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
			this.labelStreamingType = new System.Windows.Forms.Label();
			this.comboBoxStreamingType = new System.Windows.Forms.ComboBox();
			this.textBoxUsername = new System.Windows.Forms.TextBox();
			this.labelUsername = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.numericUpDownDevicePort = new System.Windows.Forms.NumericUpDown();
			this.textBoxDeviceTitle = new System.Windows.Forms.TextBox();
			this.labelDeviceTitle = new System.Windows.Forms.Label();
			this.textBoxDeviceAddress = new System.Windows.Forms.TextBox();
			this.labelPort = new System.Windows.Forms.Label();
			this.labelDeviceAddress = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDevicePort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// labelStreamingType
			// 
			this.labelStreamingType.Location = new System.Drawing.Point(10, 80);
			this.labelStreamingType.Name = "labelStreamingType";
			this.labelStreamingType.Size = new System.Drawing.Size(105, 13);
			this.labelStreamingType.TabIndex = 6;
			this.labelStreamingType.Text = "Streaming Type";
			this.labelStreamingType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBoxStreamingType
			// 
			this.comboBoxStreamingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStreamingType.FormattingEnabled = true;
			this.comboBoxStreamingType.Location = new System.Drawing.Point(120, 76);
			this.comboBoxStreamingType.Name = "comboBoxStreamingType";
			this.comboBoxStreamingType.Size = new System.Drawing.Size(121, 21);
			this.comboBoxStreamingType.TabIndex = 7;
			// 
			// textBoxUsername
			// 
			this.textBoxUsername.Location = new System.Drawing.Point(120, 102);
			this.textBoxUsername.Name = "textBoxUsername";
			this.textBoxUsername.Size = new System.Drawing.Size(120, 20);
			this.textBoxUsername.TabIndex = 9;
			// 
			// labelUsername
			// 
			this.labelUsername.Location = new System.Drawing.Point(10, 104);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new System.Drawing.Size(105, 13);
			this.labelUsername.TabIndex = 8;
			this.labelUsername.Text = "Username";
			this.labelUsername.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(120, 128);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(120, 20);
			this.textBoxPassword.TabIndex = 11;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(10, 130);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(105, 13);
			this.labelPassword.TabIndex = 10;
			this.labelPassword.Text = "Password";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numericUpDownDevicePort
			// 
			this.numericUpDownDevicePort.Location = new System.Drawing.Point(120, 51);
			this.numericUpDownDevicePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDownDevicePort.Name = "numericUpDownDevicePort";
			this.numericUpDownDevicePort.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownDevicePort.TabIndex = 5;
			// 
			// textBoxDeviceTitle
			// 
			this.textBoxDeviceTitle.Location = new System.Drawing.Point(120, 4);
			this.textBoxDeviceTitle.Name = "textBoxDeviceTitle";
			this.textBoxDeviceTitle.Size = new System.Drawing.Size(120, 20);
			this.textBoxDeviceTitle.TabIndex = 1;
			// 
			// labelDeviceTitle
			// 
			this.labelDeviceTitle.Location = new System.Drawing.Point(10, 6);
			this.labelDeviceTitle.Name = "labelDeviceTitle";
			this.labelDeviceTitle.Size = new System.Drawing.Size(105, 13);
			this.labelDeviceTitle.TabIndex = 0;
			this.labelDeviceTitle.Text = "Recorder Title";
			this.labelDeviceTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxDeviceAddress
			// 
			this.textBoxDeviceAddress.Location = new System.Drawing.Point(120, 26);
			this.textBoxDeviceAddress.Name = "textBoxDeviceAddress";
			this.textBoxDeviceAddress.Size = new System.Drawing.Size(120, 20);
			this.textBoxDeviceAddress.TabIndex = 3;
			// 
			// labelPort
			// 
			this.labelPort.Location = new System.Drawing.Point(10, 54);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(105, 13);
			this.labelPort.TabIndex = 4;
			this.labelPort.Text = "Recorder Port";
			this.labelPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelDeviceAddress
			// 
			this.labelDeviceAddress.Location = new System.Drawing.Point(10, 28);
			this.labelDeviceAddress.Name = "labelDeviceAddress";
			this.labelDeviceAddress.Size = new System.Drawing.Size(105, 13);
			this.labelDeviceAddress.TabIndex = 2;
			this.labelDeviceAddress.Text = "Recorder Address";
			this.labelDeviceAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// DeviceConnectUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this.numericUpDownDevicePort);
			this.Controls.Add(this.textBoxDeviceTitle);
			this.Controls.Add(this.labelDeviceTitle);
			this.Controls.Add(this.textBoxDeviceAddress);
			this.Controls.Add(this.labelPort);
			this.Controls.Add(this.labelDeviceAddress);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxUsername);
			this.Controls.Add(this.labelUsername);
			this.Controls.Add(this.comboBoxStreamingType);
			this.Controls.Add(this.labelStreamingType);
			this.Name = "DeviceConnectUi";
			this.Size = new System.Drawing.Size(273, 155);
			this.Validated += new System.EventHandler(this.DeviceConnectUi_Validated);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDevicePort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public System.Windows.Forms.Label labelStreamingType;
		public System.Windows.Forms.ComboBox comboBoxStreamingType;
		public System.Windows.Forms.TextBox textBoxUsername;
		public System.Windows.Forms.Label labelUsername;
		public System.Windows.Forms.TextBox textBoxPassword;
		public System.Windows.Forms.Label labelPassword;
		public System.Windows.Forms.NumericUpDown numericUpDownDevicePort;
		public System.Windows.Forms.TextBox textBoxDeviceTitle;
		public System.Windows.Forms.Label labelDeviceTitle;
		public System.Windows.Forms.TextBox textBoxDeviceAddress;
		public System.Windows.Forms.Label labelPort;
		public System.Windows.Forms.Label labelDeviceAddress;
		public System.Windows.Forms.ErrorProvider errorProvider;
	}
}
