namespace FenvoBex.Hal.Vendors.Hikvision
{
	partial class DVSRxUDeviceNetwork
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

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).BeginInit();
			this.groupBoxNtp.SuspendLayout();
			this.groupBoxOther.SuspendLayout();
			this.groupBoxDdns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).BeginInit();
			this.SuspendLayout();
			// 
			// DVSRxUDeviceNetwork
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DVSRxUDeviceNetwork";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).EndInit();
			this.groupBoxNtp.ResumeLayout(false);
			this.groupBoxNtp.PerformLayout();
			this.groupBoxOther.ResumeLayout(false);
			this.groupBoxOther.PerformLayout();
			this.groupBoxDdns.ResumeLayout(false);
			this.groupBoxDdns.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
