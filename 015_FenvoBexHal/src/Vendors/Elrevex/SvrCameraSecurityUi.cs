/*
 * Shows an SVR camera's current user name and collects a new password with its confirmation, then
 * stages a password-change request on the camera state. The constructor subscribes to driver
 * events: a camera type change reloads the controls, while a codec change only replaces the held
 * camera data. SaveData does not check that the two passwords match, so IsValid is the only place
 * that does.
 */
using System;
using System.Windows.Forms;
using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrCameraSecurityUi : UserControl
    {
        /// <summary>
        /// Shared device state whose Driver raises the subscribed events and resolves cameras by
        /// channel.
        /// </summary>
        SvrStateDevice _deviceState;
        private CameraData _cameraData;
        private Camera _camera;

        /// <summary>
        /// The constructor reads cameraData.SvrStateDevice right away, so cameraData must not be
        /// null.
        /// </summary>
        public SvrCameraSecurityUi(CameraData cameraData)
        {
            InitializeComponent();
            
            _cameraData = cameraData;
            _deviceState = cameraData.SvrStateDevice;

            LocalizeControls();
            InitializeControls();            
        }
        private void LocalizeControls()
        {
            groupBoxSecurity.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForSecurity);
            labelCurrentUser.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForCurrentUser);
            labelNewPassword.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForResetPassword);
            labelConfirmPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPasswordConfirm);
        }

        private void InitializeControls()
        {
            _deviceState.Driver.CodecChanged += CameraCodecChanged;
            _deviceState.Driver.CameraTypeChanged += Driver_CameraTypeChanged;
        }

        private void Driver_CameraTypeChanged(CameraData cameraData)
        {
            // A null camera is ignored, so the controls keep showing the previous camera.
            if (cameraData == null)
            {
                return;
            }

            _cameraData = cameraData;
            LoadData(_cameraData);
        }
        private void CameraCodecChanged(CameraData cameraData, string source, string codec, object capabilities)
        {
            _cameraData = cameraData;
        }
        #region "Load, Save Functions"
        public void LoadData(CameraData cameraData)
        {
            _cameraData = cameraData;

            if (cameraData == null)
            {
                return;
            }

            // The password boxes are enabled only when the camera capabilities report a
            // change-password entry. The user name box is disabled in the designer and only ever
            // displays.
            if (((dynamic)_cameraData.SvrStateCamera.JsonCameraCaps).ChangePasswordCapability != null)
            {
                EnableControls(true);

                // The user name is filled only in the supported case; otherwise the previous text
                // stays.
                textBoxCurrentUser.Text = _cameraData.SvrStateCamera.VideoSource.UserName;
            }
            else
            {
                EnableControls(false);
            }
        }
        
        private void EnableControls(bool flag)
        {
            textBoxResetPassword.Enabled = flag;
            textBoxConfirmPassword.Enabled = flag;
        }
        /// <summary>
        /// An empty or whitespace-only new password passes, whatever the confirmation holds. For
        /// example, new "abc" with confirmation "  " gives a required error, while "abc" against
        /// "abc " is a mismatch, because the comparison is exact and untrimmed.
        /// </summary>
        public bool IsValid()
        {
            this.errorProvider.Clear();
            int errCount = 0;

            // confirm password        
            if ((textBoxResetPassword.Text != null) && (textBoxResetPassword.Text.Trim() != string.Empty))
            {
                if ((textBoxConfirmPassword.Text != null) && (textBoxConfirmPassword.Text.Trim() != string.Empty))
                {
                    if (!String.Equals(textBoxResetPassword.Text, textBoxConfirmPassword.Text))
                    {
                        errCount++;

                        errorProvider.SetError(textBoxResetPassword, CoordinatorText.GetText(TextId.CommonErrorMessagePasswordsDoNotMatch));
                    }
                }
                else
                {
                    errCount++;
                    errorProvider.SetError(textBoxConfirmPassword, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                }
            }

            return ((errCount == 0));
        }
        public void SaveData()
        {
            if (_cameraData == null)
            {
                return;
            }

            SvrStateCamera svrStateCamera = _cameraData.SvrStateCamera;
            // Each save builds a fresh request, replacing any earlier one.
            svrStateCamera.cameraPasswordChange = new SvrStateCamera.SvrStateCameraPasswordChange();
            
            if (svrStateCamera.cameraPasswordChange == null)
            {
                return;
            }

            _camera = this._deviceState.Driver.GetCameraByChannelId(_cameraData.ChannelId);

            svrStateCamera.cameraPasswordChange.channelID = _cameraData.ChannelId;

            // The old password comes from the video source, which this method never updates, so it
            // stays the current password.
            svrStateCamera.cameraPasswordChange.oldPassword = svrStateCamera.VideoSource.Password;

            if (!string.IsNullOrEmpty(textBoxCurrentUser.Text))
            {
                // The user name goes into the request, the video source and the driver's camera.
                svrStateCamera.cameraPasswordChange.username = textBoxCurrentUser.Text;
                svrStateCamera.VideoSource.UserName = textBoxCurrentUser.Text;
                _camera.UserName = textBoxCurrentUser.Text;
            }

            if (!string.IsNullOrEmpty(textBoxResetPassword.Text))
                {
                    // The new password is set on the request and the driver camera, but not on
                    // VideoSource.Password.
                    svrStateCamera.cameraPasswordChange.newPassword = textBoxResetPassword.Text;
                    _camera.Password = textBoxResetPassword.Text;
                }

            if (!string.IsNullOrEmpty(textBoxConfirmPassword.Text))
            {
                // The confirmation is copied as typed; if it is empty, the request keeps its
                // default.
                svrStateCamera.cameraPasswordChange.confirmPassword = textBoxConfirmPassword.Text;
            }
        }
        #endregion
    }
}
