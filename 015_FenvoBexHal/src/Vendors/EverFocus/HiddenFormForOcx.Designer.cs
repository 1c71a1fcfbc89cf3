namespace FenvoBex.Hal.Vendors.EverFocus
{
    partial class HiddenFormForOcx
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
            if (null != tvr20HiddenOcx)
            {
                tvr20HiddenOcx.Dispose();
                tvr20HiddenOcx = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HiddenFormForOcx));
            this.tvr20HiddenOcx = new AxTVR20Lib.AxTvr20();
            ((System.ComponentModel.ISupportInitialize)(this.tvr20HiddenOcx)).BeginInit();
            this.SuspendLayout();
            // 
            // tvr20HiddenOcx
            // 
            this.tvr20HiddenOcx.Enabled = true;
            this.tvr20HiddenOcx.Location = new System.Drawing.Point(0, 3);
            this.tvr20HiddenOcx.Name = "tvr20HiddenOcx";
            this.tvr20HiddenOcx.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("tvr20HiddenOcx.OcxState")));
            this.tvr20HiddenOcx.Size = new System.Drawing.Size(29, 25);
            this.tvr20HiddenOcx.TabIndex = 0;
            // 
            // HiddenFormForOcx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 39);
            this.Controls.Add(this.tvr20HiddenOcx);
            this.Name = "HiddenFormForOcx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HiddenFormForOcx";
            ((System.ComponentModel.ISupportInitialize)(this.tvr20HiddenOcx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public AxTVR20Lib.AxTvr20 tvr20HiddenOcx;
    }
}
