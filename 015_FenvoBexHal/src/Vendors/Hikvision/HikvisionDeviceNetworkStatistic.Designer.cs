namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceNetworkStatistic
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxIncoming = new System.Windows.Forms.GroupBox();
            this.labelRxIpc = new System.Windows.Forms.Label();
            this.labelRxIpcValue = new System.Windows.Forms.Label();
            this.labelBandwidthAvailable = new System.Windows.Forms.Label();
            this.labelBandwidthAvailableValue = new System.Windows.Forms.Label();
            this.groupBoxOutgoing = new System.Windows.Forms.GroupBox();
            this.labelOpenedVideoStreams = new System.Windows.Forms.Label();
            this.labelOpenedVideoStreamsValue = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxIncoming.SuspendLayout();
            this.groupBoxOutgoing.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIncoming
            // 
            this.groupBoxIncoming.Controls.Add(this.labelRxIpc);
            this.groupBoxIncoming.Controls.Add(this.labelRxIpcValue);
            this.groupBoxIncoming.Controls.Add(this.labelBandwidthAvailable);
            this.groupBoxIncoming.Controls.Add(this.labelBandwidthAvailableValue);
            this.groupBoxIncoming.Location = new System.Drawing.Point(12, 12);
            this.groupBoxIncoming.Name = "groupBoxIncoming";
            this.groupBoxIncoming.Size = new System.Drawing.Size(360, 76);
            this.groupBoxIncoming.TabIndex = 0;
            this.groupBoxIncoming.TabStop = false;
            this.groupBoxIncoming.Text = "Incoming bandwidth";
            // 
            // labelRxIpc
            // 
            this.labelRxIpc.AutoSize = true;
            this.labelRxIpc.Location = new System.Drawing.Point(12, 22);
            this.labelRxIpc.Name = "labelRxIpc";
            this.labelRxIpc.Size = new System.Drawing.Size(90, 13);
            this.labelRxIpc.TabIndex = 0;
            this.labelRxIpc.Text = "IP cameras";
            // 
            // labelRxIpcValue
            // 
            this.labelRxIpcValue.AutoSize = true;
            this.labelRxIpcValue.Location = new System.Drawing.Point(200, 22);
            this.labelRxIpcValue.Name = "labelRxIpcValue";
            this.labelRxIpcValue.Size = new System.Drawing.Size(10, 13);
            this.labelRxIpcValue.TabIndex = 1;
            this.labelRxIpcValue.Text = "-";
            // 
            // labelBandwidthAvailable
            // 
            this.labelBandwidthAvailable.AutoSize = true;
            this.labelBandwidthAvailable.Location = new System.Drawing.Point(12, 46);
            this.labelBandwidthAvailable.Name = "labelBandwidthAvailable";
            this.labelBandwidthAvailable.Size = new System.Drawing.Size(100, 13);
            this.labelBandwidthAvailable.TabIndex = 2;
            this.labelBandwidthAvailable.Text = "Bandwidth available";
            // 
            // labelBandwidthAvailableValue
            // 
            this.labelBandwidthAvailableValue.AutoSize = true;
            this.labelBandwidthAvailableValue.Location = new System.Drawing.Point(200, 46);
            this.labelBandwidthAvailableValue.Name = "labelBandwidthAvailableValue";
            this.labelBandwidthAvailableValue.Size = new System.Drawing.Size(10, 13);
            this.labelBandwidthAvailableValue.TabIndex = 3;
            this.labelBandwidthAvailableValue.Text = "-";
            // 
            // groupBoxOutgoing
            // 
            this.groupBoxOutgoing.Controls.Add(this.labelOpenedVideoStreams);
            this.groupBoxOutgoing.Controls.Add(this.labelOpenedVideoStreamsValue);
            this.groupBoxOutgoing.Location = new System.Drawing.Point(12, 96);
            this.groupBoxOutgoing.Name = "groupBoxOutgoing";
            this.groupBoxOutgoing.Size = new System.Drawing.Size(360, 52);
            this.groupBoxOutgoing.TabIndex = 1;
            this.groupBoxOutgoing.TabStop = false;
            this.groupBoxOutgoing.Text = "Outgoing bandwidth";
            // 
            // labelOpenedVideoStreams
            // 
            this.labelOpenedVideoStreams.AutoSize = true;
            this.labelOpenedVideoStreams.Location = new System.Drawing.Point(12, 22);
            this.labelOpenedVideoStreams.Name = "labelOpenedVideoStreams";
            this.labelOpenedVideoStreams.Size = new System.Drawing.Size(110, 13);
            this.labelOpenedVideoStreams.TabIndex = 0;
            this.labelOpenedVideoStreams.Text = "Opened video streams";
            // 
            // labelOpenedVideoStreamsValue
            // 
            this.labelOpenedVideoStreamsValue.AutoSize = true;
            this.labelOpenedVideoStreamsValue.Location = new System.Drawing.Point(200, 22);
            this.labelOpenedVideoStreamsValue.Name = "labelOpenedVideoStreamsValue";
            this.labelOpenedVideoStreamsValue.Size = new System.Drawing.Size(10, 13);
            this.labelOpenedVideoStreamsValue.TabIndex = 1;
            this.labelOpenedVideoStreamsValue.Text = "-";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // HikvisionDeviceNetworkStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 160);
            this.Controls.Add(this.groupBoxIncoming);
            this.Controls.Add(this.groupBoxOutgoing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceNetworkStatistic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device network statistics";
            this.Load += new System.EventHandler(this.HikvisionDeviceNetworkStatistic_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HikvisionDeviceNetworkStatistic_FormClosed);
            this.groupBoxIncoming.ResumeLayout(false);
            this.groupBoxIncoming.PerformLayout();
            this.groupBoxOutgoing.ResumeLayout(false);
            this.groupBoxOutgoing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxIncoming;
        private System.Windows.Forms.Label labelRxIpc;
        private System.Windows.Forms.Label labelRxIpcValue;
        private System.Windows.Forms.Label labelBandwidthAvailable;
        private System.Windows.Forms.Label labelBandwidthAvailableValue;
        private System.Windows.Forms.GroupBox groupBoxOutgoing;
        private System.Windows.Forms.Label labelOpenedVideoStreams;
        private System.Windows.Forms.Label labelOpenedVideoStreamsValue;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
