namespace FenvoBex.Hal.Vendors.Hikvision
{

    public class TvrR1DeviceNetwork : TvrR2DeviceNetwork
    {
        private System.ComponentModel.IContainer components;

        #region Constructors

        public TvrR1DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {

            // Hide controls not supported.
            this.labelDnsServer.Enabled = false;
            this.textBoxDnsServer.Enabled = false;
            this.labelDnsServer2.Enabled = false;
            this.textBoxDnsServer2.Enabled = false;
            this.comboBoxNfsDiskNumber.Enabled = false;
            this.textBoxNfsServerIp.Enabled = false;
            this.textBoxNfsDirectory.Enabled = false;
            this.groupBoxDdns.Enabled = false;
        }

        public TvrR1DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            // Hide controls not supported.
            this.labelDnsServer.Enabled = false;
            this.textBoxDnsServer.Enabled = false;
            this.labelDnsServer2.Enabled = false;
            this.textBoxDnsServer2.Enabled = false;
            this.comboBoxNfsDiskNumber.Enabled = false;
            this.textBoxNfsServerIp.Enabled = false;
            this.textBoxNfsDirectory.Enabled = false;
            this.groupBoxDdns.Enabled = false;
        }

        #endregion Constructors Tvr Series//
        #region Control event methods

        public override bool IsValidData()
        {
            if (!_isStateLoaded)
                return true;

            if (!base.IsValidData())
                return false;

            string errMsg;

            #region IP Address - Secondary DNS Server

            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxDnsServer2), out errMsg, false))
            {
                errMsg = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress);
                this.errorProvider.SetError(this.textBoxDnsServer2, errMsg);
                return false;
            }

            #endregion

            return true;
        }

        #endregion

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
            this.Text = "Tvr60NetworkConfigControl";
        }

        #endregion
    }
}
