using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR1DeviceCameras : TvrR2DeviceCameras
    {
        private System.ComponentModel.IContainer components;

        private static Dictionary<int, string> _ptzProtocols = new Dictionary<int,string>();

        #region Constructors

        public TvrR1DeviceCameras()
        {
        }

        protected override void InitControlsForIPCameras()
        {
            base.InitControlsForIPCameras();
            this.checkBoxEnableCamera.Visible = false;
        }

        public TvrR1DeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            this.checkBoxEnableCamera.Visible = false;
        }

        protected override void ShowMotionSchedule()
        {
            new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.MotionSchedules) { VisiblePeriodCount = 4 }.ShowDialog(this);
        }

        protected override void ShowVideoLossSchedule()
        {
            new HikvisionDeviceCamerasVideoLossSchedule(_currentCameraState.VideoLossSchedules) { VisiblePeriodCount = 4 }.ShowDialog(this);
        }

        protected override void ShowCameraTamperingSchedule()
        {
            new HikvisionDeviceCamerasTamperingSchedule(_currentCameraState.CameraTamperingSchedules) { VisiblePeriodCount = 4 }.ShowDialog(this);
        }

        #endregion Constructors

        public override Dictionary<int, string> GetPTZProtocols()
		{
 			#region TVRSeries

            if (_ptzProtocols.Count == 0) //TVRSeries
            {
                _ptzProtocols.Add(00, "YouLi");
                _ptzProtocols.Add(01, "LiLin");
                _ptzProtocols.Add(02, "LiLin820");
                _ptzProtocols.Add(03, "Pelco P");
                _ptzProtocols.Add(04, "DM Dynacolor");
                _ptzProtocols.Add(05, "HD 600");
                _ptzProtocols.Add(06, "JC 4116");
                _ptzProtocols.Add(07, "Pelco D WX");
                _ptzProtocols.Add(08, "Pelco D");
                _ptzProtocols.Add(09, "VCOM VC 2000");
                _ptzProtocols.Add(10, "NetStreamer");
                _ptzProtocols.Add(11, "SAE/YAAN");
                _ptzProtocols.Add(12, "Samsung");
                _ptzProtocols.Add(13, "Kalatel 312");
                _ptzProtocols.Add(14, "Celotex");
                _ptzProtocols.Add(15, "TL Pelco P");
                _ptzProtocols.Add(16, "TLHHX 2000");
                _ptzProtocols.Add(17, "BBV");
                _ptzProtocols.Add(18, "RM 110");
                _ptzProtocols.Add(19, "KC 3360S");
                _ptzProtocols.Add(20, "ACES");
                _ptzProtocols.Add(21, "Alson");
                _ptzProtocols.Add(22, "LG");
                _ptzProtocols.Add(23, "D Max");
                _ptzProtocols.Add(24, "Panasonic");
                _ptzProtocols.Add(25, "KTD 348");
                _ptzProtocols.Add(26, "Infinova");
                _ptzProtocols.Add(27, "PIH 7625");
                _ptzProtocols.Add(28, "LCU");
                _ptzProtocols.Add(29, "DennardDome");
                _ptzProtocols.Add(30, "Philips");
                _ptzProtocols.Add(31, "INV 3609HD");
                _ptzProtocols.Add(32, "Howell");
                _ptzProtocols.Add(33, "TC Pelco P");
                _ptzProtocols.Add(34, "Auto M");
                _ptzProtocols.Add(35, "Auto H");
                _ptzProtocols.Add(36, "Anten");
                _ptzProtocols.Add(37, "Changlin");
                _ptzProtocols.Add(38, "DeltaDome");
                _ptzProtocols.Add(39, "XYM 12");
                _ptzProtocols.Add(40, "ADR 8060");
                _ptzProtocols.Add(41, "EVI D30");
                _ptzProtocols.Add(42, "Demo Speed");
                _ptzProtocols.Add(43, "DM Pelco D");
                _ptzProtocols.Add(45, "ST 832");
                _ptzProtocols.Add(46, "LL D2104");
                _ptzProtocols.Add(47, "Hunter");
                _ptzProtocols.Add(48, "AOI");
                _ptzProtocols.Add(49, "Techwin");
                _ptzProtocols.Add(50, "Weihan");
                _ptzProtocols.Add(51, "Sample");
                _ptzProtocols.Add(52, "PLD");
                _ptzProtocols.Add(53, "Parco");
                _ptzProtocols.Add(54, "HY");
                _ptzProtocols.Add(55, "Naijie");
                _ptzProtocols.Add(56, "CAT King");
                _ptzProtocols.Add(57, "YH 06");
                _ptzProtocols.Add(58, "SP 9096X");
                _ptzProtocols.Add(59, "M Panel");
                _ptzProtocols.Add(60, "M MU 2050");
                _ptzProtocols.Add(61, "SAE Quick");
                _ptzProtocols.Add(62, "Pearmain");
                _ptzProtocols.Add(63, "NK08G");
                _ptzProtocols.Add(64, "DH CC440");
                _ptzProtocols.Add(65, "TX Control 232");
                _ptzProtocols.Add(66, "VCL Speed Dome");
                _ptzProtocols.Add(67, "ST 2C160");
                _ptzProtocols.Add(68, "Tiandy");
                _ptzProtocols.Add(69, "TWHL");
                _ptzProtocols.Add(70, "USNT");
                _ptzProtocols.Add(71, "KLT NVD2200PS");
                _ptzProtocols.Add(72, "VIDO BOI");
                _ptzProtocols.Add(73, "LG Multix");
                _ptzProtocols.Add(74, "ENKEL");
                _ptzProtocols.Add(75, "YT PELLOD");
                _ptzProtocols.Add(76, "Hikvision");
                _ptzProtocols.Add(77, "PE60");
                _ptzProtocols.Add(78, "LiAo");
                _ptzProtocols.Add(79, "NK16");
                _ptzProtocols.Add(80, "DaLi");
                _ptzProtocols.Add(81, "HN 4304");
                _ptzProtocols.Add(82, "VideoTEC");
                _ptzProtocols.Add(83, "HN DCB");
                _ptzProtocols.Add(84, "Lion 2007");
                _ptzProtocols.Add(85, "LG LVC C372");
                _ptzProtocols.Add(86, "Gold Video");
                _ptzProtocols.Add(87, "NVD 1600 PS");
                _ptzProtocols.Add(88, "TC 615P");
                _ptzProtocols.Add(89, "Nanwang");
                _ptzProtocols.Add(90, "Nanwang-1602");
                _ptzProtocols.Add(91, "Siemens");
                _ptzProtocols.Add(92, "WVCS 850");
                _ptzProtocols.Add(93, "Philips 2");
                _ptzProtocols.Add(94, "Philips 3");
                _ptzProtocols.Add(95, "AD");
                _ptzProtocols.Add(96, "Tyco AD");
                _ptzProtocols.Add(97, "Vicon");
                _ptzProtocols.Add(98, "Tkc676");
                _ptzProtocols.Add(99, "Yaan-New");
                _ptzProtocols.Add(100, "DC-NVS-1Z");
                _ptzProtocols.Add(101, "i3DVR");
            }
            return _ptzProtocols;	// TVRSeries, 44 not used
            #endregion TVRSeries
        }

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
            this.groupBoxPtz.SuspendLayout();
            this.groupBox_AdjustVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxShowInNavigator
            // 
            this.checkBoxShowInNavigator.Size = new System.Drawing.Size(111, 17);
            this.checkBoxShowInNavigator.Text = "Camera not in use";
            // 
            // Tvr10CamerasConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr10CamerasConfigControl";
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
