/*
 * Camera configuration control for the VeDvr device, built on the TvrR1 camera control. It hides
 * the enable-camera checkbox and supplies the PTZ protocols the device offers, as a map from
 * protocol number to display name. The map is static, so it is built once and then shared by every
 * instance of the control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class VeDvrDeviceCameras : TvrR1DeviceCameras
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared by all instances and filled lazily by GetPTZProtocols. It stays empty until the
        /// first call.
        /// </summary>
        private static Dictionary<int, string> _ptzProtocols = new Dictionary<int, string>();

        /// <summary>
        /// Does no setup beyond the base class, so the enable-camera checkbox keeps whatever
        /// visibility the base control gives it.
        /// </summary>
        public VeDvrDeviceCameras()
        {
        }

        /// <summary>
        /// Hiding the checkbox happens after the base constructor has run, so it overrides the
        /// visibility the base control set.
        /// </summary>
        public VeDvrDeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {

            // This config option is disabled until Driver Server functionality is confirmed to be working
            checkBoxEnableCamera.Visible = false;
        }

        /// <summary>
        /// Returns the same dictionary object on every call, so a caller that changes it changes
        /// the list every control sees.
        /// </summary>
        public override Dictionary<int, string> GetPTZProtocols()
        {
            // An empty map is the signal to fill it. Once it is filled, later calls go straight to
            // the return. If the map were emptied elsewhere, the next call would refill it with
            // the same entries.
            if (_ptzProtocols.Count == 0)
            {
                // Keys run from 0 to 71 without gaps, 72 entries in all. Add throws
                // ArgumentException on a duplicate key, so a new entry needs a key not yet used.
                _ptzProtocols.Add(0, "YouLi");
                _ptzProtocols.Add(1, "LiLin");
                _ptzProtocols.Add(2, "LiLin-820");
                _ptzProtocols.Add(3, "Pelco-P");
                _ptzProtocols.Add(4, "DM Dynacolor");
                _ptzProtocols.Add(5, "HD600");
                _ptzProtocols.Add(6, "JC-4116");
                _ptzProtocols.Add(7, "Pelco-d WX");
                _ptzProtocols.Add(8, "Pelco-D");
                _ptzProtocols.Add(9, "VCOM VC-2000");
                _ptzProtocols.Add(10, "NetStreamer");
                _ptzProtocols.Add(11, "SAE/YAAN");
                _ptzProtocols.Add(12, "Samsung");
                _ptzProtocols.Add(13, "Kalatel-312");
                _ptzProtocols.Add(14, "Celotex");
                _ptzProtocols.Add(15, "TLPelco P");
                _ptzProtocols.Add(16, "TLHHX-2000");
                _ptzProtocols.Add(17, "BBV");
                _ptzProtocols.Add(18, "RM110");
                _ptzProtocols.Add(19, "KC3360S");
                _ptzProtocols.Add(20, "ACES");
                _ptzProtocols.Add(21, "ALSON");
                _ptzProtocols.Add(22, "INV3609HD");
                _ptzProtocols.Add(23, "Howell");
                _ptzProtocols.Add(24, "TC Pelco P");
                _ptzProtocols.Add(25, "TC Pelco D");
                _ptzProtocols.Add(26, "AUTO-M");
                _ptzProtocols.Add(27, "AUTO-H");
                _ptzProtocols.Add(28, "Anten");
                _ptzProtocols.Add(29, "Changlin");
                _ptzProtocols.Add(30, "DeltaDome");
                _ptzProtocols.Add(31, "XYM-12");
                _ptzProtocols.Add(32, "ADR8060");
                _ptzProtocols.Add(33, "EVI-D30");
                _ptzProtocols.Add(34, "Demo Speed");
                _ptzProtocols.Add(35, "DM-Pelco-D");
                _ptzProtocols.Add(36, "ST-832");
                _ptzProtocols.Add(37, "LC-D2104");
                _ptzProtocols.Add(38, "Hunter");
                _ptzProtocols.Add(39, "AOI");
                _ptzProtocols.Add(40, "Techwin");
                _ptzProtocols.Add(41, "Weihan");
                _ptzProtocols.Add(42, "LG");
                _ptzProtocols.Add(43, "D Max");
                _ptzProtocols.Add(44, "Panasonic");
                _ptzProtocols.Add(45, "KTD-348");
                _ptzProtocols.Add(46, "Infinova");
                _ptzProtocols.Add(47, "PIH-7625");
                _ptzProtocols.Add(48, "LCU");
                _ptzProtocols.Add(49, "DennardDome");
                _ptzProtocols.Add(50, "Philips");
                _ptzProtocols.Add(51, "Sample");
                _ptzProtocols.Add(52, "PLD");
                _ptzProtocols.Add(53, "Parco");
                _ptzProtocols.Add(54, "HY");
                _ptzProtocols.Add(55, "Naijie");
                _ptzProtocols.Add(56, "CAT_King");
                _ptzProtocols.Add(57, "YH_06");
                _ptzProtocols.Add(58, "SP9096X");
                _ptzProtocols.Add(59, "M_Panel");
                _ptzProtocols.Add(60, "M_MV2050");
                _ptzProtocols.Add(61, "SAE_Quick");
                _ptzProtocols.Add(62, "Red_Apple");
                _ptzProtocols.Add(63, "NK08G");
                _ptzProtocols.Add(64, "DH_CC440");
                _ptzProtocols.Add(65, "TX_Control_232");
                _ptzProtocols.Add(66, "VCL_Speed_Dome");
                _ptzProtocols.Add(67, "ST_2C160");
                _ptzProtocols.Add(68, "TIANDI");
                _ptzProtocols.Add(69, "TWHC");
                _ptzProtocols.Add(70, "USNT");
                _ptzProtocols.Add(71, "KALLATENVD2200PS");
            }

            return _ptzProtocols;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container owned by this control is disposed here, and only on an explicit
            // Dispose. The base class then releases its own resources on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPtz.SuspendLayout();
            this.groupBox_AdjustVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxShowInNavigator
            // 
            this.checkBoxShowInNavigator.Size = new System.Drawing.Size(111, 17);
            this.checkBoxShowInNavigator.Text = "Camera not in use";
            // 
            // VeDvrCamerasConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VeDvrCamerasConfigControl";
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            this.groupBox_AdjustVideo.ResumeLayout(false);
            this.groupBox_AdjustVideo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
