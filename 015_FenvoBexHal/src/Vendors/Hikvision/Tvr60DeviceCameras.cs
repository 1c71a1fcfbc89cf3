/*
 * Camera settings page for a TVR device, extending the Hikvision camera page. Most handlers branch
 * on _currentCameraState.IsIPCamera: analog channels defer to the base class, while IP channels
 * gate their grid, image and PTZ controls on ManufacturerType (1 unlocks most controls, and 27
 * also unlocks the motion grid). _cameraVisibleList holds one enabled flag per camera.
 * InitControls seeds it from the device state, and CheckMaxCameraLimit updates it whenever the
 * enable checkbox changes, refusing to enable a camera past the driver's MaxNumberOfIpCameras.
 * LoadState runs the base load, then the IP-specific control setup, then the Enable* methods, so
 * the checkbox-driven state is applied last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr60DeviceCameras : HikvisionDeviceCameras
    {
        /// <summary>
        /// Used as the threshold in SetSingleCameraMode and in the index into _ptzEnabledList for
        /// IP channels.
        /// </summary>
        private const int IP_OFFSET = 32;
        /// <summary>
        /// Subtracted from _currentChannel when computing the _ptzEnabledList index for IP
        /// channels.
        /// </summary>
        protected const int MAX_ANALOG = 16;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent. It carries the camera-limit warning on
        /// checkBoxEnableCamera and is cleared whenever another camera is selected.
        /// </summary>
        private ErrorProvider errorProvider;

        /// <summary>
        /// Builds only this class's components and loads no device state.
        /// </summary>
        public Tvr60DeviceCameras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// After the base constructor and component setup, it makes the enable checkbox visible and
        /// usable and then hides the per-event rule controls.
        /// </summary>
        public Tvr60DeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
            checkBoxEnableCamera.Visible = true;
            checkBoxEnableCamera.Enabled = true;
            InitRulesControls();
        }

        /// <summary>
        /// Hides every per-event action checkbox and the event type combo, leaving only
        /// cmdLinkRules visible. It is virtual, so a subclass can choose a different set.
        /// </summary>
        protected virtual void InitRulesControls()
        {
            checkBoxFullScreen.Visible = false;
            checkBoxBuzzer.Visible = false;
            checkBoxUploadToClient.Visible = false;
            checkBoxEmail.Visible = false;
            checkBoxTriggerAlarmOut.Visible = false;
            checkBoxAlarmOut1.Visible = false;
            checkBoxAlarmOut2.Visible = false;
            checkBoxAlarmOut3.Visible = false;
            checkBoxAlarmOut4.Visible = false;
            comboBoxEventType.Visible = false;
            cmdLinkRules.Visible = true;
        }

        /// <summary>
        /// Runs base.InitControls first so that _cameraCount and _deviceState are in place. It then
        /// seeds _cameraVisibleList with one entry per camera from each camera's Enabled flag.
        /// </summary>
        protected override void InitControls()
        {
            base.InitControls();
            this._cameraVisibleList = new List<bool>(_cameraCount);
            for (int i = 0; i < _cameraCount; i++)
                this._cameraVisibleList.Add(_deviceState.Cameras[i].Enabled);
        }

        /// <summary>
        /// For IP cameras, the tampering grid also needs ManufacturerType 1, while the schedule
        /// button follows enable alone.
        /// </summary>
        protected override void EnableCameraTampering(bool enable)
        {
            if (_currentCameraState.IsIPCamera)
            {
                buttonCameraTamperingGrid.Enabled = enable && IsTruvisionIP();
                buttonCameraTamperingSchedule.Enabled = enable;
            }
            else
            {
                base.EnableCameraTampering(enable);
            }
        }

        private bool IsTruvisionIP()
        {
            return (this._currentCameraState.ManufacturerType == 1);
        }

        /// <summary>
        /// Returns true only for ManufacturerType 1 or 27; every other value disables the motion
        /// grid.
        /// </summary>
        private bool IsMDGridAllowed()
        {
            if (IsTruvisionIP())
                return true;

            int manufacturerType = this._currentCameraState.ManufacturerType;

            // The 4.x Hikvision NVRs support the MD grid.
            if (manufacturerType == 27)
                return true;

            return false;
        }

        /// <summary>
        /// For IP cameras, the schedule button follows enable and the grid button also needs
        /// IsMDGridAllowed. Analog cameras use the base rules.
        /// </summary>
        protected override void EnableMotionDetection(bool enable)
        {
            if (_currentCameraState.IsIPCamera)
            {
                buttonMotionSchedule.Enabled = enable;
                buttonMotionGrid.Enabled = enable && IsMDGridAllowed(); 
            }
            else
            {
                base.EnableMotionDetection(enable);
            }
        }

        /// <summary>
        /// For IP cameras, only the privacy grid button is changed, and only ManufacturerType 1 can
        /// enable it.
        /// </summary>
        protected override void EnablePrivacyMasking(bool enable)
        {
            if (_currentCameraState.IsIPCamera)
            {
                buttonPrivacyGrid.Enabled = enable && IsTruvisionIP();
            }
            else
            {
                base.EnablePrivacyMasking(enable);
            }
        }

        protected override void LoadState()
        {
            base.LoadState();

            //Tweak to enable or disable the 'CameraHasBeenDisabled' label
            //Note that the 'IsIPCamera' flag also applies to all NVR cameras.
            labelCameraHasBeenDisabled.Visible = !_currentCameraState.Enabled && !_currentCameraState.IsIPCamera;
            //On TVRs the camera enable control is not available on NVR (cameras are always enabled)
            checkBoxEnableCamera.Visible = !_currentCameraState.IsIPCamera;

            // A disabled camera skips the IP-specific setup and keeps whatever enablement the base
            // load left.
            if (_currentCameraState.Enabled)
                InitControlsForIPCameras();

            // In single-camera mode, every copy-to control is disabled, whatever
            // InitControlsForIPCameras set just before.
            if (_singleCameraMode)
            {
                labelCopyTo.Enabled = false;
                groupBoxCopyTo.Enabled = false;
                buttonCopyTo.Enabled = false;
                buttonSelectAll.Enabled = false;
                buttonClear.Enabled = false;
                labelCameraCopyToDescription.Enabled = false;
            }
            // Runs after InitControlsForIPCameras, so the grid and schedule buttons end up
            // following the current checkbox states.
            EnableMotionDetection(checkBoxMotionDetection.Checked);
            EnableCameraTampering(checkBoxCameraTampering.Checked);
            EnablePrivacyMasking(checkBoxPrivacyMasking.Checked);
        }

        protected override void LoadStatePTZ(bool isEncoderCamera)
        {
            if (_currentCameraState.IsIPCamera)
            {
                base.LoadStatePTZ(isEncoderCamera);

                // Example: channel 17, the first after 16 analog channels, maps to 17 - 16 + 32 -
                // 1 = 32. The list must therefore hold more than 32 entries, or the indexer throws
                // ArgumentOutOfRangeException.
                if (_ptzEnabledList != null && _ptzEnabledList.Count > 0)
                    this.checkBoxEnablePtz.Checked = _ptzEnabledList[_currentChannel - MAX_ANALOG + IP_OFFSET - 1];
            }
            else
            {
                base.LoadStatePTZ(isEncoderCamera);
            }
        }

        /// <summary>
        /// For IP cameras, it stores the flag at the same shifted index that LoadStatePTZ reads.
        /// Only a null list is skipped.
        /// </summary>
        protected override void EnablePTZ(bool enable)
        {
            if (_currentCameraState.IsIPCamera)
            {
                if (_ptzEnabledList != null)
                    _ptzEnabledList[_currentChannel - MAX_ANALOG + IP_OFFSET - 1] = enable;
            }
            else
            {
                base.EnablePTZ(enable);
            }
        }

        /// <summary>
        /// Always returns a 64-slot array, filled from index 0 up to _cameraCount; the remaining
        /// slots stay null.
        /// </summary>
        public override string[] CameraTitles
        {
            get
            {
                string[] titles = new string[64];
                for (int i = 0; i < _cameraCount; i++)
                {
                    HikvisionStateCamera cameraState = _deviceState.Cameras[i];
                    titles[i] = cameraState.Title;
                }
                return titles;
            }
        }

        /// <summary>
        /// After the base selection, it shows the disabled label for any disabled camera, IP or
        /// not. It also clears a limit warning left over from the previous camera.
        /// </summary>
        protected override void SelectCamera(int newCameraIndex)
        {
            base.SelectCamera(newCameraIndex);
            labelCameraHasBeenDisabled.Visible = !_currentCameraState.Enabled;
            this.errorProvider.Clear();
        }

        /// <summary>
        /// Numbers below 32 go to the base class. Example: 33 turns on single mode with Cameras[0]
        /// as the current state and locks the channel selector.
        /// </summary>
        public override void SetSingleCameraMode(int cameraNumber)
        {
            if (cameraNumber < IP_OFFSET) // IP-Cam Offset
            {
                base.SetSingleCameraMode(cameraNumber);
                return;
            }
            _singleCameraMode = true;
            _currentCameraState = _deviceState.Cameras[0];
            labelChannel.Enabled = false;
            comboBoxChannel.Enabled = false;
        }

        /// <summary>
        /// Returns early when no camera is selected.
        /// </summary>
        protected virtual void InitControlsForIPCameras()
        {
            if (_currentCameraState == null) return;

            bool enableControls = _currentCameraState.IsIPCamera;

            checkBoxEnableCamera.Visible = !enableControls;

            // IP cameras: PTZ, title, date-time and picture adjustments are usable only when
            // ManufacturerType is 1. Each grid also needs its feature active in the state, for
            // example PrivacyMask or CameraTampering above 0, where null counts as 0.
            if (enableControls)
            {
                bool truvisionDevice = (_currentCameraState.ManufacturerType == 1);

                groupBoxPtz.Enabled = truvisionDevice;
                checkBoxDisplayTitle.Visible = truvisionDevice;
                checkBoxDisplayDateTime.Enabled = truvisionDevice;
                comboBoxDateTimeFormat.Enabled = truvisionDevice;
                labelDateTimeFormat.Enabled = truvisionDevice;

                brightnessNumericUpDown.Enabled = truvisionDevice;
                contrastNumericUpDown.Enabled = truvisionDevice;
                saturationNumericUpDown.Enabled = truvisionDevice;
                hueNumericUpDown.Enabled = truvisionDevice;

                labelBrightness.Enabled = truvisionDevice;
                labelContrast.Enabled = truvisionDevice;
                labelSaturation.Enabled = truvisionDevice;
                labelHue.Enabled = truvisionDevice;

                buttonMotionGrid.Enabled = (truvisionDevice && _currentCameraState.IsMotionDetectionEnabled == true);
                buttonPrivacyGrid.Enabled = (truvisionDevice && _currentCameraState.PrivacyMask.GetValueOrDefault() > 0);
                checkBoxPrivacyMasking.Enabled = (truvisionDevice && _currentCameraState.PrivacyMask.GetValueOrDefault() > 0);
                buttonCameraTamperingGrid.Enabled = (truvisionDevice && _currentCameraState.CameraTampering.GetValueOrDefault() > 0);
                buttonCameraTamperingSchedule.Enabled = (truvisionDevice && _currentCameraState.CameraTampering.GetValueOrDefault() > 0);
                checkBoxCameraTampering.Enabled = (truvisionDevice && _currentCameraState.CameraTampering.GetValueOrDefault() > 0);

                // An unusable tampering checkbox is forced unchecked so that it cannot stay on
                // while greyed out.
                if (checkBoxCameraTampering.Enabled == false)
                    checkBoxCameraTampering.Checked = false;
            }
            else
            {
                comboBoxPTZType.Enabled = true;
                numericUpDown_PTZAddress.Enabled = true;
                checkBoxDisplayTitle.Visible = true;
                checkBoxDisplayDateTime.Enabled = true;
                comboBoxDateTimeFormat.Enabled = true;
                labelDateTimeFormat.Enabled = true;

                brightnessNumericUpDown.Enabled = true;
                contrastNumericUpDown.Enabled = true;
                saturationNumericUpDown.Enabled = true;
                hueNumericUpDown.Enabled = true;

                labelBrightness.Enabled = true;
                labelContrast.Enabled = true;
                labelSaturation.Enabled = true;
                labelHue.Enabled = true;

                // When IsMotionDetectionEnabled is null, the motion grid keeps its previous
                // enablement, whereas a null tampering or privacy value disables its grid.
                if (_currentCameraState.IsMotionDetectionEnabled.HasValue)
                    buttonMotionGrid.Enabled = (bool)_currentCameraState.IsMotionDetectionEnabled;

                if (_currentCameraState.CameraTampering.HasValue)
                    buttonCameraTamperingGrid.Enabled = (_currentCameraState.CameraTampering.Value > 0);
                else
                    buttonCameraTamperingGrid.Enabled = false;

                if (_currentCameraState.PrivacyMask.HasValue)
                    buttonPrivacyGrid.Enabled = (_currentCameraState.PrivacyMask.Value > 0);
                else
                    buttonPrivacyGrid.Enabled = false;
            }

            // Copy-to controls are usable only for analog cameras. Text overlay also requires
            // ConfigMode.Single.
            groupBoxCopyTo.Enabled = (enableControls == false);
            buttonCopyTo.Enabled = (enableControls == false);
            labelCameraCopyToDescription.Enabled = (enableControls == false);
            labelCopyTo.Enabled = (enableControls == false);
            buttonSelectAll.Enabled = (enableControls == false);
            buttonClear.Enabled = (enableControls == false);
            buttonTextOverlay.Enabled = (enableControls == false && _mode == ConfigMode.Single);
        }

        protected override void ShowMotionSchedule()
        {
            // The dialog gets the camera's MotionSchedules and shows 8 periods; its result is not
            // checked here.
            HikvisionDeviceCamerasMotionSchedule dlg = new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.MotionSchedules);
            dlg.VisiblePeriodCount = 8;
            dlg.ShowDialog(this);
        }

        protected override void ShowMotionArea()
        {
            // The dialog opens on the current motion scope, sensitivity and target size. These are
            // copied back into the camera state only when it returns OK.
            HikvisionDeviceCamerasMotionGrid dlg = new HikvisionDeviceCamerasMotionGrid(_deviceState.DeviceDriver, _currentCameraState.CameraIndex, _currentCameraState.MotionScope, (int)_currentCameraState.MotionDetectionSensitivity);
            // A VideoFormat of 2 selects NTSC, and any other value selects PAL.
            dlg.VideoFormat = _currentCameraState.VideoFormat == 2 ? VideoStandard.Ntsc : VideoStandard.Pal;
            Cursor = Cursors.WaitCursor;

            dlg.SupportTargetSize = true;
            dlg.MotionTargetSize = (int)_currentCameraState.MotionDetectionTargetSize;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _currentCameraState.MotionScope = dlg.MotionScope;
                _currentCameraState.MotionDetectionSensitivity = dlg.MotionSensitivity;
                _currentCameraState.MotionDetectionTargetSize = dlg.MotionTargetSize;
            }
            // Disposed here, and the cursor is restored after the dialog closes, whatever the
            // dialog result.
            dlg.Dispose();
            dlg = null;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Like the motion schedule, this shows the video-loss schedules with 8 visible periods.
        /// </summary>
        protected override void ShowVideoLossSchedule()
        {
            HikvisionDeviceCamerasVideoLossSchedule dlg = new HikvisionDeviceCamerasVideoLossSchedule(_currentCameraState.VideoLossSchedules);
            dlg.VisiblePeriodCount = 8;
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Shows the tampering schedules with 8 visible periods.
        /// </summary>
        protected override void ShowCameraTamperingSchedule()
        {
            HikvisionDeviceCamerasTamperingSchedule dlg = new HikvisionDeviceCamerasTamperingSchedule(_currentCameraState.CameraTamperingSchedules);
            dlg.VisiblePeriodCount = 8;
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Ignores the event index and only widens the label to show the fixed rules text, matching
        /// the hidden per-event controls.
        /// </summary>
        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            this.labelEventType.Width = 267;
            this.labelEventType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraRulesOptionSettings);
        }

        /// <summary>
        /// Since no per-event rule controls are shown, there is nothing to save.
        /// </summary>
        protected override void SaveStateEventRules(int eventIndex)
        {
            //Do nothing
        }

        /// <summary>
        /// Ignores changes until _isStateLoaded is set, so values written while loading do not run
        /// the limit check.
        /// </summary>
        private void checkBoxEnableCamera_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isStateLoaded)
                return;
            CheckMaxCameraLimit();
        }

        /// <summary>
        /// When the box is checked, acts only for a channel not yet marked in _cameraVisibleList;
        /// when unchecked, the channel's mark is cleared. Enabled IP cameras whose
        /// Compressions[0].Resolution is above 4 count as two channels. Example: two enabled IP
        /// cameras, one at resolution 5, count as 3; with MaxNumberOfIpCameras at 3, enabling one
        /// more is refused.
        /// </summary>
        protected virtual void CheckMaxCameraLimit()
        {
            // The count includes analog channels as well as IP cameras. The warning message quotes
            // enabledIpCameraCount.
            int enabledCameraCount = 0;
            int enabledIpCameraCount = 0;

            if (checkBoxEnableCamera.Checked)
            {
                for (int i = 0; i < _cameraCount; i++)
                {
                    if (_cameraVisibleList[i])
                    {
                        enabledCameraCount++;
                        HikvisionStateCamera camera = _deviceState.Cameras[i];
                        if (camera.IsIPCamera)
                        {
                            enabledIpCameraCount++;
                            if (camera.Compressions[0].Resolution > 4) //For 4 CIF  and above, we treat as 2 channels
                                enabledCameraCount++;
                        }
                    }
                }

                int maxCameras = this._deviceState.DeviceDriver.Capabilities.MaxNumberOfIpCameras;

                // Indexed by _currentChannel, which must lie within 0 to _cameraCount - 1. A
                // channel already marked is left as it is.
                if (!this._cameraVisibleList[this._currentChannel])
                {// trying to activate , check we have room.
                    if (enabledCameraCount + 1 > maxCameras)
                    {
                        string msg = String.Format(CoordinatorText.GetText(TextId.HikvisionDeviceWarningEnableAnalogCameraReachLimit), enabledIpCameraCount);
                        errorProvider.SetError(checkBoxEnableCamera, msg);
                        // Unchecking raises CheckedChanged again, but the check then only clears
                        // this channel's mark, which is already clear.
                        checkBoxEnableCamera.Checked = false;
                        return;
                    }
                    else
                    {
                        this._cameraVisibleList[this._currentChannel] = true;
                    }
                }
            }
            else
            {
                // Unchecking always clears the mark, so the next limit check no longer counts this
                // channel.
                this._cameraVisibleList[this._currentChannel] = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds errorProvider, so disposing the container also releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container and the ErrorProvider that it owns and wires the enable checkbox's
        /// CheckedChanged to the limit check. Base controls are suspended and resumed around these
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxPtz.SuspendLayout();
            this.groupBox_AdjustVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).BeginInit();
            this.groupBoxRules.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            this.groupBoxEvents.SuspendLayout();
            this.groupBoxAdjustVideo.SuspendLayout();
            this.groupBoxMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxEnableCamera
            // 
            this.checkBoxEnableCamera.CheckedChanged += new System.EventHandler(this.checkBoxEnableCamera_CheckedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr60DeviceCameras";
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBox_AdjustVideo.ResumeLayout(false);
            this.groupBox_AdjustVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).EndInit();
            this.groupBoxRules.ResumeLayout(false);
            this.groupBoxRules.PerformLayout();
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxEvents.ResumeLayout(false);
            this.groupBoxAdjustVideo.ResumeLayout(false);
            this.groupBoxMisc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
