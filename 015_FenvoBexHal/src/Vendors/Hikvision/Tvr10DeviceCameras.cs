/*
 * Camera configuration control for TVR10 recorders, built on the Hikvision camera form. It hides
 * the audio output, alarm output and email controls. It opens TVR10 motion and tampering grid
 * dialogs seeded from _currentCameraState and copies their results back only when the user
 * confirms with OK. It maps the motion, video loss and tampering event rules to the shared action
 * check boxes by event index. It also supplies the PTZ protocol table as a lazily filled static
 * dictionary shared by every instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Class that implements the camera dialog box
    /// </summary>
    public class Tvr10DeviceCameras : HikvisionDeviceCameras
    {
        /// <summary>
        /// Designer container; Dispose releases it only when set.
        /// </summary>
        private IContainer components;

        //constructor
        public Tvr10DeviceCameras()
        {
            // The parameterless constructor hides the same controls as the state-based one.
            HideControls();
        }

        public Tvr10DeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            // Runs after the base constructor, so the base form's controls exist to be hidden.
            HideControls();
        }

        /// <summary>
        /// Hides controls that should not be shown
        /// </summary>
        private void HideControls()
        {
            // Controls are only hidden, so they still exist and keep their values; the event-rule
            // methods below still set and read checkBoxEmail.
            checkBoxAudioOutput2.Visible = false;
            checkBoxAlarmOut1.Visible = false;
            checkBoxAlarmOut2.Visible = false;
            checkBoxAlarmOut3.Visible = false;
            checkBoxAlarmOut4.Visible = false;
            checkBoxEmail.Visible = false;
            labelAudioOutputs.Visible = false;
            // Audio output 1 and its label are hidden too, leaving no audio output choice on this
            // form.
            checkBoxAudioOutput1.Visible = false;
        }

        /// <summary>
        /// Show the grid for selecting motion area
        /// </summary>
        protected override void ShowMotionArea()
        {
            Tvr10DeviceCamerasMotionGrid MouseMotionGridForm;
           
                // The grid form is seeded with the driver, camera index, current motion area and
                // sensitivity, with the sensitivity cast to int for the constructor.
                MouseMotionGridForm = new Tvr10DeviceCamerasMotionGrid( _deviceState.DeviceDriver, _currentCameraState.CameraIndex, _currentCameraState.MotionScope, (int)_currentCameraState.MotionDetectionSensitivity );
           
           
            // The wait cursor covers the modal dialog and is reset to Default after the dialog is
            // disposed, whatever result it returned.
            this.Cursor = Cursors.WaitCursor;
            // Only OK copies the chosen area and sensitivity back; Cancel or closing the dialog
            // leaves the camera state unchanged.
            if  ( MouseMotionGridForm.ShowDialog(this)==DialogResult.OK)
            {
                // MotionScope and sensitivity are taken together, so a confirmed dialog replaces
                // both.
                _currentCameraState.MotionScope = MouseMotionGridForm.MotionScope;
                _currentCameraState.MotionDetectionSensitivity = MouseMotionGridForm.MotionSensitivity;
            }
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            MouseMotionGridForm.Dispose();
            // Clearing the local after Dispose drops the last reference to the closed form.
            MouseMotionGridForm = null;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Show an advanced screen for setting camera tampering area
        /// </summary>
        protected override void ShowCameraTamperingArea()
        {
            // Rectangle is a value type, so PreviousArea is a local copy; the edits below reach
            // the camera state only through the assignment after OK.
            Rectangle PreviousArea = (Rectangle) _currentCameraState.CamerTamperingArea;

            // The tampering grid opens on the previous area's corner, width and height.
            Tvr10DeviceCamerasTamperingGrid CameraTamperingAreaForm = new Tvr10DeviceCamerasTamperingGrid( 
                _deviceState.DeviceDriver,
                _currentCameraState.CameraIndex, 
                PreviousArea.X, PreviousArea.Y, PreviousArea.Width,PreviousArea.Height );

            // The wait cursor is set before the sensitivity is loaded and the dialog opens, and
            // reset after disposal.
            this.Cursor = Cursors.WaitCursor;
            
                // The form's sensitivity is the stored CameraTampering value minus one; for
                // example, a stored 3 opens as 2.
                CameraTamperingAreaForm.MotionSensitivity = (int)_currentCameraState.CameraTampering - 1;
            // On OK the corner and size are taken from the form and the form's sensitivity is
            // stored; any other result keeps the previous area and level.
            if ( CameraTamperingAreaForm.ShowDialog( this ) == DialogResult.OK )
            {
                PreviousArea.X = CameraTamperingAreaForm.TopLeftX;
                PreviousArea.Y = CameraTamperingAreaForm.TopLeftY;
                PreviousArea.Width = CameraTamperingAreaForm.HideAlarmWidth;
                PreviousArea.Height = CameraTamperingAreaForm.HideAlarmHeight;
                _currentCameraState.CamerTamperingArea = PreviousArea;
                _currentCameraState.CameraTampering = CameraTamperingAreaForm.MotionSensitivity;
            }
            // As with the motion grid, the dialog form is disposed explicitly once closed.
            CameraTamperingAreaForm.Dispose();
            CameraTamperingAreaForm = null;
            this.Cursor = Cursors.Default;
        }

        //Added to make sure all the radio buttons are displayed for motion, videoloss and camera tempering
        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            // Each branch copies the same five fields from one event rule into the shared action
            // check boxes.
            HikvisionStateCamera.EventRule er;

            // 0 is motion, 1 video loss and 2 camera tampering; any other index falls back to the
            // motion rule, so index 7, for example, shows the motion settings.
            switch (eventTypeIndex)
            {
                case 0:
                    er = _currentCameraState.MotionEventRule;
                    ConfigUtilities.SetValue(checkBoxFullScreen, er.IsFullScreenOn);
                    ConfigUtilities.SetValue(checkBoxBuzzer, er.IsBuzzerOn);
                    ConfigUtilities.SetValue(checkBoxUploadToClient, er.IsNotifyMeOn);
                    ConfigUtilities.SetValue(checkBoxEmail, er.IsEmailOn);
                    // The single trigger check box shows alarm output 1 only.
                    ConfigUtilities.SetValue(checkBoxTriggerAlarmOut, er.IsTriggerAlarm1On);
                    break;
                // Video loss reads the same five fields as motion, so the check boxes behave alike
                // for every event type.
                case 1:
                    er =  _currentCameraState.VideoLossEventRule;
                    ConfigUtilities.SetValue(checkBoxFullScreen, er.IsFullScreenOn);
                    ConfigUtilities.SetValue(checkBoxBuzzer, er.IsBuzzerOn);
                    ConfigUtilities.SetValue(checkBoxUploadToClient, er.IsNotifyMeOn);
                    ConfigUtilities.SetValue(checkBoxEmail, er.IsEmailOn);
                    ConfigUtilities.SetValue(checkBoxTriggerAlarmOut, er.IsTriggerAlarm1On);
                    break;
                // Camera tampering follows the same pattern, reading from
                // CameraTamperingEventRule.
                case 2:
                    er =  _currentCameraState.CameraTamperingEventRule;
                    ConfigUtilities.SetValue(checkBoxFullScreen, er.IsFullScreenOn);
                    ConfigUtilities.SetValue(checkBoxBuzzer, er.IsBuzzerOn);
                    ConfigUtilities.SetValue(checkBoxUploadToClient, er.IsNotifyMeOn);
                    ConfigUtilities.SetValue(checkBoxEmail, er.IsEmailOn);
                    ConfigUtilities.SetValue(checkBoxTriggerAlarmOut, er.IsTriggerAlarm1On);
                    break;
                // For an unknown index the motion rule is shown, matching the fallback in
                // SaveStateEventRules.
                default:
                    // unknown event
                    er =  _currentCameraState.MotionEventRule;
                    ConfigUtilities.SetValue(checkBoxFullScreen, er.IsFullScreenOn);
                    ConfigUtilities.SetValue(checkBoxBuzzer, er.IsBuzzerOn);
                    ConfigUtilities.SetValue(checkBoxUploadToClient, er.IsNotifyMeOn);
                    ConfigUtilities.SetValue(checkBoxEmail, er.IsEmailOn);
                    ConfigUtilities.SetValue(checkBoxTriggerAlarmOut, er.IsTriggerAlarm1On);
                    break;
            }
            
            return;
        }

        /// <summary>
        /// Mirror of LoadStateEventRules: the shared check boxes are copied into er, the rule
        /// chosen by eventIndex, and unknown indexes select the motion rule.
        /// </summary>
        protected override void SaveStateEventRules(int eventIndex)
        {
           HikvisionStateCamera.EventRule er;

             switch (eventIndex)
            {
                case 0:
                    er = _currentCameraState.MotionEventRule;
                    er.IsFullScreenOn = ConfigUtilities.GetValue(checkBoxFullScreen);
                    er.IsBuzzerOn = ConfigUtilities.GetValue(checkBoxBuzzer);
                    er.IsNotifyMeOn = ConfigUtilities.GetValue(checkBoxUploadToClient);
                    er.IsEmailOn = ConfigUtilities.GetValue(checkBoxEmail);
                    // The trigger check box sets both IsTriggerAlarm and IsTriggerAlarm1On, so
                    // after a save the general trigger flag and output 1 always agree.
                    er.IsTriggerAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    er.IsTriggerAlarm1On = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    break;
                // The video loss save writes the same six fields as the motion save.
                case 1:
                    er = _currentCameraState.VideoLossEventRule;
                     
                    er.IsFullScreenOn = ConfigUtilities.GetValue(checkBoxFullScreen);
                    er.IsBuzzerOn = ConfigUtilities.GetValue(checkBoxBuzzer);
                    er.IsNotifyMeOn = ConfigUtilities.GetValue(checkBoxUploadToClient);
                    er.IsEmailOn = ConfigUtilities.GetValue(checkBoxEmail);
                    er.IsTriggerAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    er.IsTriggerAlarm1On = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    break;
                case 2:
                    er = _currentCameraState.CameraTamperingEventRule;
                    er.IsFullScreenOn = ConfigUtilities.GetValue(checkBoxFullScreen);
                    er.IsBuzzerOn = ConfigUtilities.GetValue(checkBoxBuzzer);
                    er.IsNotifyMeOn = ConfigUtilities.GetValue(checkBoxUploadToClient);
                    er.IsEmailOn = ConfigUtilities.GetValue(checkBoxEmail);
                    er.IsTriggerAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    er.IsTriggerAlarm1On = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    break;
                // Same fallback as LoadStateEventRules, so an unknown index writes the check box
                // values into the motion rule.
                default:
                    // unknown event
                    er = _currentCameraState.MotionEventRule;
                    er.IsFullScreenOn = ConfigUtilities.GetValue(checkBoxFullScreen);
                    er.IsBuzzerOn = ConfigUtilities.GetValue(checkBoxBuzzer);
                    er.IsNotifyMeOn = ConfigUtilities.GetValue(checkBoxUploadToClient);
                    er.IsEmailOn = ConfigUtilities.GetValue(checkBoxEmail);
                    er.IsTriggerAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    er.IsTriggerAlarm1On = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
                    break;

             }
           
        }

        /// <summary>
        /// Dictionary containing PTZ protocols
        /// </summary>
        private static Dictionary<int, string> _ptzProtocols = new Dictionary<int, string>();

        /// <summary>
        /// Fills the static table on the first call, when it is empty, then returns the same
        /// dictionary to every caller and instance, so a change made by one caller is seen by all.
        /// </summary>
        public override Dictionary<int, string> GetPTZProtocols()
        {
            // Count == 0 is the only guard, so the table is filled once for the type unless it is
            // emptied.
            if (_ptzProtocols.Count == 0)
            {
                // Keys are protocol codes: 0 through 80 are consecutive, and the list then jumps
                // to 95.
                _ptzProtocols.Add(0, "YouLi");
                _ptzProtocols.Add(1, "LiLin");
                _ptzProtocols.Add(2, "LiLin_820");
                _ptzProtocols.Add(3, "Pelco_p");
                _ptzProtocols.Add(4, "DM_DynaColor");
                _ptzProtocols.Add(5, "HD600");
                _ptzProtocols.Add(6, "JC_4116");
                _ptzProtocols.Add(7, "Pelco_d_WX");
                _ptzProtocols.Add(8, "Pelco_D");
                _ptzProtocols.Add(9, "VCOM_VC_2000");
                _ptzProtocols.Add(10, "NETSTREAMER");
                _ptzProtocols.Add(11, "SAE_YAAN");
                _ptzProtocols.Add(12, "SAMSUNG");
                _ptzProtocols.Add(13, "Kalatel_312");
                _ptzProtocols.Add(14, "CELOTEX");
                _ptzProtocols.Add(15, "TLPELCO_P");
                _ptzProtocols.Add(16, "TL_HHX2000");
                _ptzProtocols.Add(17, "BBV");
                _ptzProtocols.Add(18, "RM110");
                _ptzProtocols.Add(19, "KC3360S");
                _ptzProtocols.Add(20, "ACES");
                _ptzProtocols.Add(21, "ALSON");
                _ptzProtocols.Add(22, "INV3609HD");
                _ptzProtocols.Add(23, "HOWELL");
                _ptzProtocols.Add(24, "TC_PELCO_P");
                _ptzProtocols.Add(25, "TC_PELCO_D");
                _ptzProtocols.Add(26, "AUTO_M");
                _ptzProtocols.Add(27, "AUTO_H");
                _ptzProtocols.Add(28, "ANTEN");
                _ptzProtocols.Add(29, "CHANGLIN");
                _ptzProtocols.Add(30, "DELTADOME");
                _ptzProtocols.Add(31, "XYM_12");
                _ptzProtocols.Add(32, "ADR8060");
                _ptzProtocols.Add(33, "EVI_D30");
                _ptzProtocols.Add(34, "Demo_Speed");
                _ptzProtocols.Add(35, "DM_PELCO_D");
                _ptzProtocols.Add(36, "ST_832");
                _ptzProtocols.Add(37, "LC_D2104");
                _ptzProtocols.Add(38, "HUNTER");
                _ptzProtocols.Add(39, "A01");
                _ptzProtocols.Add(40, "TECHWIN");
                _ptzProtocols.Add(41, "WEIHAN");
                _ptzProtocols.Add(42, "LG");
                _ptzProtocols.Add(43, "D_MAX");
                _ptzProtocols.Add(44, "PANASONIC");
                _ptzProtocols.Add(45, "GE_RS_422");
                _ptzProtocols.Add(46, "INFINOVA");
                _ptzProtocols.Add(47, "PIH_7625");
                _ptzProtocols.Add(48, "LCU");
                _ptzProtocols.Add(49, "Dennar_dDome");
                _ptzProtocols.Add(50, "Philips");
                _ptzProtocols.Add(51, "SAMPLE");
                _ptzProtocols.Add(52, "PLD");
                _ptzProtocols.Add(53, "PARCO");
                _ptzProtocols.Add(54, "HY");
                _ptzProtocols.Add(55, "NAIJIE");
                _ptzProtocols.Add(56, "CAT_KING");
                _ptzProtocols.Add(57, "YH_06");
                _ptzProtocols.Add(58, "SP9096X");
                _ptzProtocols.Add(59, "M_PANEL");
                _ptzProtocols.Add(60, "M_MV2050");
                _ptzProtocols.Add(61, "SAE_QUICK");
                _ptzProtocols.Add(62, "PEARMAIN");
                _ptzProtocols.Add(63, "NKO8G");
                _ptzProtocols.Add(64, "DH_CC440");
                _ptzProtocols.Add(65, "TX_CONTROL_232");
                _ptzProtocols.Add(66, "VCL_SPEED_DOME");
                _ptzProtocols.Add(67, "ST_2C160");
                _ptzProtocols.Add(68, "TDWY");
                _ptzProtocols.Add(69, "TWHC");
                _ptzProtocols.Add(70, "USNT");
                _ptzProtocols.Add(71, "KLT_NVD2200PS");
                _ptzProtocols.Add(72, "VIDO_B01");
                _ptzProtocols.Add(73, "LG_MULTIX");
                _ptzProtocols.Add(74, "ENKEL");
                _ptzProtocols.Add(75, "YT_PELCOD");
                _ptzProtocols.Add(76, "HIKVISION");
                _ptzProtocols.Add(77, "PE60");
                _ptzProtocols.Add(78, "LiAo");
                _ptzProtocols.Add(79, "NK16");
                _ptzProtocols.Add(80, "DaLi");
                // This is the only key outside 0 to 80; nothing is stored for 81 to 94.
                _ptzProtocols.Add(95, "GE_RS_485");
            }

            // Callers receive the shared static instance, not a copy.
            return _ptzProtocols;
        }

        #region form override methods
        /// <summary>
        /// Releases the designer container when present, then lets the base form dispose its own
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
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
            // Tvr10CamerasConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "Tvr10CamerasConfigControl";
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            this.groupBox_AdjustVideo.ResumeLayout(false);
            this.groupBox_AdjustVideo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
