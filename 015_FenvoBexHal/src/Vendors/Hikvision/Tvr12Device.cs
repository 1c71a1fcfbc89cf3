/*
 * Provides two configuration controls for a recorder model, each built on a netra base control and
 * given the device state and, optionally, a configuration mode. Tvr12DeviceNetwork only adjusts
 * designer layout, capping the inherited MTU field at 1500. Tvr12DeviceSystem hides controls this
 * model does not use, shows the storage-mode button only when the HDD state reports group HDD
 * support, and opens modal dialogs for serial ports and HDD management.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class Tvr12DeviceNetwork : HikvisionNetraDeviceNetwork
    {
        /// <summary>
        /// InitializeComponent in this class never assigns this field, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Tvr12DeviceNetwork()
        {
            InitializeComponent();
        }

        public Tvr12DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public Tvr12DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds nothing to the base initialisation, so the inherited controls behave exactly as in
        /// the base class.
        /// </summary>
        protected override void InitControls()
        {
            base.InitControls();
        }

        #region Protected Functions
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
            this.groupBoxNetworkMain.SuspendLayout();
            this.groupBoxNtp.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRTSPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMTU)).BeginInit();
            this.groupBoxPPPoE.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownMTU
            // 
            this.numericUpDownMTU.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // Tvr12DeviceNetwork
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr12DeviceNetwork";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRTSPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMTU)).EndInit();
            this.groupBoxPPPoE.ResumeLayout(false);
            this.groupBoxPPPoE.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    public class Tvr12DeviceSystem : HikvisionNetraDeviceSystem
    {
        /// <summary>
        /// Assigned a Container by InitializeComponent, so Dispose releases it when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Tvr12DeviceSystem()
        {
            InitializeComponent();
        }

        public Tvr12DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
            // Runs after InitializeComponent and depends on _deviceState from the base
            // constructor. The parameterless constructor never hides these controls.
            DisableControls();
        }

        public Tvr12DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
            DisableControls();
        }

        private void DisableControls()
        {
            this.labelESata.Visible = false;
            this.label1.Visible = false;
            this.comboBoxESata.Visible = false;
            this.cmdAutoArchive.Visible = false;
            this.cmdHotSpare.Visible = false;
            // HDDState is checked for null before IsSupportedGroupHdd is read, so a missing HDD
            // state hides the button instead of throwing.
            this.buttonStorageMode.Visible = (this._deviceState.SystemState.HDDState != null &&
                                              this._deviceState.SystemState.HDDState.IsSupportedGroupHdd);
        }

        protected override void ShowSerialSettings()
        {
            // The RS-232 and RS-485 maps hold the same seven integer keys and baud labels, and the
            // dialog receives them as its baud-rate choices.
            Dictionary<int, string> rs232 = new Dictionary<int, string>();
            rs232.Add(7, "2400");
            rs232.Add(8, "4800");
            rs232.Add(9, "9600");
            rs232.Add(10, "19200");
            rs232.Add(11, "38400");
            rs232.Add(12, "57600");
            rs232.Add(14, "115200");

            Dictionary<int, string> rs485 = new Dictionary<int, string>();
            rs485.Add(7, "2400");
            rs485.Add(8, "4800");
            rs485.Add(9, "9600");
            rs485.Add(10, "19200");
            rs485.Add(11, "38400");
            rs485.Add(12, "57600");
            rs485.Add(14, "115200");

            // The dialog opens modally with this control as owner, and RS-485 settings are enabled
            // for it.
            new HikvisionNetraDeviceSerialPorts(_deviceState, _mode) {
                EnableRS485 = true,
                SetRS232BaudRate = rs232,
                SetRS485BaudRate = rs485
            }.ShowDialog(this);
        }

        protected override void ProcessHddManagement() // show HDD Manager
        {
            // The HDD manager gets the HDD state and the camera list, so it can show disks
            // together with the cameras.
            HikvisionNetraGroupHddManagement hddManage = new HikvisionNetraGroupHddManagement(this._deviceState.SystemState.HDDState, _deviceState.Cameras);
            hddManage.ShowDialog(this);
        }

        #region Protected Functions
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr12DeviceSystem";
        }
        #endregion
    }
}
