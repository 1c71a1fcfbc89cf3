namespace FenvoBex.Hal.Vendors.Hikvision
{
	partial class DVSRxUDeviceCamerasMotionGrid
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
			((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMotionSensitivity)).BeginInit();
			this.SuspendLayout();
			// 
			// CameraMotionGrid
			// 
			this._motionGrid.Location = new System.Drawing.Point(9, 34);
			// 
			// DVSRxUDeviceCamerasMotionArea
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(343, 343);
			this.Name = "DVSRxUDeviceCamerasMotionArea";
			this.Text = "Grid Setup";
			((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMotionSensitivity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
