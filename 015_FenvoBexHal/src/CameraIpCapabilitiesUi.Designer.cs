namespace FenvoBex.Hal
{
	partial class CameraIpCapabilitiesUi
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
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderCapability = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSupported = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderCapability,
			this.columnHeaderSupported});
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(361, 307);
			this.listView.TabIndex = 2;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderCapability
			// 
			this.columnHeaderCapability.Text = "Capability";
			this.columnHeaderCapability.Width = 99;
			// 
			// columnHeaderSupported
			// 
			this.columnHeaderSupported.Text = "Supported";
			this.columnHeaderSupported.Width = 122;
			// 
			// CameraIpCapabilitiesUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.listView);
			this.Name = "CameraIpCapabilitiesUi";
			this.Size = new System.Drawing.Size(361, 307);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeaderCapability;
		private System.Windows.Forms.ColumnHeader columnHeaderSupported;
	}
}
