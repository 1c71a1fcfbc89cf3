namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR1DeviceNetworkAdvanced : TvrR2DeviceNetworkAdvanced
    {
        private System.ComponentModel.IContainer components;

        #region Constructors

        public TvrR1DeviceNetworkAdvanced() :
            base()
        {
            HideControls();
        }

        public TvrR1DeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode) :
            base(deviceState, mode)
        {
            HideControls();
        }

        private void HideControls()
        {
            // Not supported; so disable the associated controls
            this.groupBoxNas.Enabled = false;
            this.labelIpServerIpAddress.Enabled = false;
            this.textBoxIpServerIpAddress.Enabled = false;
            this.labelPppoeIpAddress.Enabled = false;
            this.textBoxPppoeIpAddress.Enabled = false;
            comboBoxReceiverNumber.Items.Clear();
            comboBoxReceiverNumber.Items.AddRange(new object[] { "1" });
            comboBoxReceiverNumber.SelectedIndex = 0;
            comboBoxReceiverNumber.Enabled = false;
        }
        #endregion Constructors

        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr10NetworkAdvancedConfiguration";
        }

        #endregion
    }
}
