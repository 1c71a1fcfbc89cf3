/*
 * Windows Forms dialog that collects one or more IP cameras for a Device and returns them through
 * Cameras after DialogResult.OK. The caller must assign CameraIpAddUiControl before the form
 * loads. On load the form works out which camera numbers are free, checks the device's IP camera
 * limit and hosts that editor in panelMain. Save, Next and Previous read the camera back from the
 * editor and stamp it with the device. A camera is appended to _camerasAdded only if it answers a
 * ping or an HTTP request, while a panoramic camera is added to the device and adds its views.
 * Navigation state is held in _currentCameraIndex, _currentCamera and _camerasAdded, and address
 * checks raised by the editor are forwarded to this form's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    public class FormCameraIpAdd : Form
    {
        /// <summary>
        /// Signature of the address check that the owner supplies; the string it returns is passed
        /// back to the editor, and string.Empty is returned when nobody subscribes.
        /// </summary>
        public delegate string CameraHandler(Camera camera);

        public delegate string CameraPanoramicHandler(CameraPanoramic camera);

        /// <summary>
        /// Zero-based position of the shown camera in _camerasAdded; it equals _camerasAdded.Count
        /// while a new, not yet saved camera is being edited after Next.
        /// </summary>
        protected int _currentCameraIndex;
        protected Camera _currentCamera;
        protected CameraPanoramic _currentPanoramicCamera;
        /// <summary>
        /// Holds only cameras that passed the online check, plus the views of saved panoramic
        /// cameras; the Cameras property exposes this same list instance.
        /// </summary>
        protected List<Camera> _camerasAdded = new List<Camera>();
        private CameraIpAddUi _cameraIpAddUiControl;
        private Device _device;
        /// <summary>
        /// When true, SaveStateCamera overwrites the camera's Number with the value picked in
        /// comboBoxCameraNumber.
        /// </summary>
        private bool _allowUserToChooseCameraNumber;
        private IContainer components;
        private Panel dialogPanelBorder;
        private Panel panelSave;
        private Button buttonPreviousCamera;
        private Button buttonNextCamera;
        private Button buttonSaveConfiguration;
        private Button buttonRemoveCamera;
        private ToolTip toolTip1;
        private Panel panelTop;
        private Panel panelNavigation;
        private Label labelCameraNumber;
        private ComboBox comboBoxCameraNumber;
        private Panel panelMain;
        private Label labelStatusBar;
        private Button buttonCancel;
        private Panel panelCameraAddSelection;
        private RadioButton radioButtonAddCameraMulitiple;
        private RadioButton radioButtonCameraAddSingle;
        private TableLayoutPanel baseLayout;

        public Device Device
        {
            get
            {
                return _device;
            }
            set
            {
                _device = value;
            }
        }
        /// <summary>
        /// Write-only switch: showing the number picker hides the status bar, and hiding it shows
        /// the status bar.
        /// </summary>
        public bool AllowUserToChooseCameraNumber
        {
            set
            {
                _allowUserToChooseCameraNumber = value;
                panelTop.Visible = value;
                labelStatusBar.Visible = !value;
            }
        }

        public List<Camera> Cameras
        {
            get
            {
                return _camerasAdded;
            }
        }

        /// <summary>
        /// Must be set before the Load event, because DeviceIpCameraAddUi_Load throws if it is
        /// still null.
        /// </summary>
        public CameraIpAddUi CameraIpAddUiControl
        {
            get
            {
                return _cameraIpAddUiControl;
            }
            set
            {
                _cameraIpAddUiControl = value;
            }
        }

        public FormCameraIpAdd()
        {
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Builds the range of numbers the device allows and removes those held by device or
        /// encoder cameras. Example: MaxNumberOfIpCameras 4 and IpCamerasStartingIndex 1 give
        /// [1,2,3,4]; a device camera numbered 2 and an encoder camera numbered 4 leave [1,3].
        /// Numbers in use that fall outside the range are skipped by the Contains check.
        /// </summary>
        private List<int> CameraIpGetAllAvailableNumbers()
        {
            List<int> availableNumbers = new List<int>();

            // Find theoretically available camera numbers
            for (int iCameraNumber = 0; iCameraNumber < _device.Capabilities.MaxNumberOfIpCameras; iCameraNumber++)
            {
                availableNumbers.Add(iCameraNumber + _device.Capabilities.IpCamerasStartingIndex);
            }

            // Find the numbers that are in use already
            List<Camera> camerasInUse = new List<Camera>();
            camerasInUse.AddRange(this.Device.Cameras);

            foreach (Encoder encoder in this.Device.Encoders)
            {
                camerasInUse.AddRange(encoder.Cameras);
            }

            // Remove numbers that are already in use.
            foreach (Camera cameraInUse in camerasInUse)
            {
                if (availableNumbers.Contains(cameraInUse.Number))
                {
                    availableNumbers.Remove(cameraInUse.Number);
                }
            }

            return availableNumbers;
        }

        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.FormCameraIpAdd_Title);
            labelCameraNumber.Text = CoordinatorText.GetText(TextId.FormCameraIpAdd_CameraNumber);

            toolTip1.SetToolTip(buttonRemoveCamera, CoordinatorText.GetText(TextId.FormCameraIpAdd_TooltipRemoveCamera));
            toolTip1.SetToolTip(buttonPreviousCamera, CoordinatorText.GetText(TextId.FormCameraIpAdd_TooltipPreviousCamera));
            toolTip1.SetToolTip(buttonNextCamera, CoordinatorText.GetText(TextId.FormCameraIpAdd_TooltipNextCamera));
            buttonSaveConfiguration.Text = CoordinatorText.GetText(TextId.CommonButtonSave);
            toolTip1.SetToolTip(buttonSaveConfiguration, CoordinatorText.GetText(TextId.FormCameraIpAdd_TooltipSaveAll));
            radioButtonAddCameraMulitiple.Text = CoordinatorText.GetText(TextId.FormCameraAddIp_AddMultipleCameras);
            radioButtonCameraAddSingle.Text = CoordinatorText.GetText(TextId.FormCameraAddIp_AddSingleCamera);
        }

        /// <summary>
        /// The dialog closes with OK only when the editor's data is valid and the current camera
        /// was committed. A SaveStateCamera failure has already shown a message and keeps the
        /// dialog open.
        /// </summary>
        private void buttonSaveConfiguration_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
            {
                return;
            }

            if (!SaveStateCamera())
            {
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Commits the shown camera and then moves forward. Inside the list it shows the next saved
        /// camera. Past the end it either steps back when the device limit is reached, or starts a
        /// new camera. The single/multiple choice panel is locked after the first Next.
        /// </summary>
        private void buttonNextCamera_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
            {
                return;
            }

            if (!SaveStateCamera())
            {
                return;
            }

            panelCameraAddSelection.Enabled = false;
            _currentCameraIndex++;

            if (_currentCameraIndex < _camerasAdded.Count)
            {
                _currentCamera = _camerasAdded[_currentCameraIndex];
            }
            else
            {
                if (!IsValidCameraCount())
                {
                    _currentCameraIndex--;
                    _currentCamera = _camerasAdded[_currentCameraIndex];
                }
                else
                {
                    // The new camera copies manufacturer, type, model, port and credentials from
                    // the one just saved, so a run of cameras of the same kind needs only a new
                    // address. Address and Number are not copied.
                    Camera copiedData = _currentCamera;
                    _currentCamera = new Camera();
                    _currentCamera.Manufacturer = copiedData.Manufacturer;
                    _currentCamera.Type = copiedData.Type;
                    _currentCamera.Model = copiedData.Model;
                    _currentCamera.Port = copiedData.Port;
                    _currentCamera.UserName = copiedData.UserName;
                    _currentCamera.Password = copiedData.Password;
                    _currentCamera.Device = this.Device;
                }
            }

            LoadSateCamera(_currentCamera);
            UpdateStatus();
            // From the first Next on, the save button shows the FormCameraIpAdd_Save text instead
            // of the common Save text.
            buttonSaveConfiguration.Text = CoordinatorText.GetText(TextId.FormCameraIpAdd_Save);
        }

        /// <summary>
        /// Works on the camera object currently in the editor and does nothing if that object is
        /// not in _camerasAdded. After removal the index steps back and is clamped to 0, and the
        /// camera now at that position is shown.
        /// </summary>
        private void buttonRemoveCamera_Click(object sender, EventArgs e)
        {
            Camera cameraToRemove = _cameraIpAddUiControl.Camera;
            cameraToRemove.Device = this.Device;

            if (!_camerasAdded.Contains(cameraToRemove))
            {
                return;
            }

            _camerasAdded.Remove(cameraToRemove);
            UpdateStatus();

            _currentCameraIndex--;

            if (_currentCameraIndex < 0)
            {
                _currentCameraIndex = 0;
            }

            if (_camerasAdded.Count > 0)
            {
                _currentCamera = _camerasAdded[_currentCameraIndex];
            }
            else
            {
                // With the list empty, LoadSateCamera receives null and leaves the editor as it
                // is.
                _currentCamera = null;
            }

            LoadSateCamera(_currentCamera);
        }

        /// <summary>
        /// Validation rests entirely on the editor control's own IsValid.
        /// </summary>
        private bool IsValidData()
        {
            if (!_cameraIpAddUiControl.IsValid())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike Next, invalid input does not block going back: the editor is cleared and then
        /// saved. Example: with two saved cameras and a new one being edited at index 2, the index
        /// becomes 1 and the second saved camera is shown.
        /// </summary>
        private void buttonPreviousCamera_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
            {
                _cameraIpAddUiControl.ClearFormData();
            }

            if (!SaveStateCamera())
            {
                return;
            }

            _currentCameraIndex--;

            if (_currentCameraIndex < 0)
            {
                _currentCameraIndex = 0;
            }

            _currentCamera = _camerasAdded[_currentCameraIndex];

            if (_currentCamera != null)
            {
                LoadSateCamera(_currentCamera);
            }

            UpdateStatus();
        }

        /// <summary>
        /// The guard tests _currentCamera rather than the parameter; every caller passes
        /// _currentCamera, so a null current camera leaves the editor unchanged.
        /// </summary>
        private void LoadSateCamera(Camera camera)
        {
            if (_currentCamera == null)
            {
                return;
            }

            _cameraIpAddUiControl.Camera = camera;
        }

        /// <summary>
        /// Commits the editor's camera. A null camera means the editor holds a panoramic camera,
        /// which is handled separately. A camera already in the list or one with an empty address
        /// returns true without the online check, so the user can move away from a blank editor.
        /// Otherwise it is added only if online. An exception shows a message and returns false,
        /// keeping the user on that camera.
        /// </summary>
        private bool SaveStateCamera()
        {
            _currentCamera = _cameraIpAddUiControl.Camera;

            if (_currentCamera == null)
            {
                return SaveStatePanoramicCamera();
            }

            _currentCamera.Device = this.Device;

            if (_allowUserToChooseCameraNumber)
            {
                // The combo's DataSource is the List<int> from CameraIpGetAllAvailableNumbers, so
                // SelectedItem unboxes to int.
                _currentCamera.Number = (int)comboBoxCameraNumber.SelectedItem;
            }

            if (_camerasAdded.Contains(_currentCamera))
            {
                return true;
            }

            if (string.IsNullOrEmpty(_currentCamera.Address))
            {
                return true;
            }

            // Ping and HTTP checks can take several seconds, so a wait cursor is shown and reset
            // on both the success and the failure path.
            Cursor = Cursors.WaitCursor;

            try
            {
                if (IsCameraOnline(_currentCamera))
                {
                    _camerasAdded.Add(_currentCamera);
                }

                Cursor = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The localized text is joined with the exception message, which from
                // RespondsToHttpRequest starts with " (HTTP request failed: ...)", and the camera
                // address fills the {0} placeholder.
                MessageBox.Show(string.Format(CoordinatorText.GetText(TextId.FormCameraIpAdd_FailedCameraAppearsOffline) + ex.Message, _currentCamera.Address), CoordinatorText.GetText(TextId.DialogClosingPromptLabelCaption), MessageBoxButtons.OK);
                return false;
            }
        }

        /// <summary>
        /// Returns false when the editor holds neither camera kind. Otherwise it links the
        /// panoramic camera to the device and adds it to PanoramicCameras unless a match already
        /// exists. Each of its CameraView entries is then appended to _camerasAdded.
        /// </summary>
        private bool SaveStatePanoramicCamera()
        {
            _currentPanoramicCamera = _cameraIpAddUiControl.CameraPanoramic;

            if (_currentPanoramicCamera == null)
            {
                return false;
            }

            _currentPanoramicCamera.ParentDevice = _device;

            if (!DeviceContainsPanoramicCamera(_device, _currentPanoramicCamera))
            {
                _device.PanoramicCameras.Add(_currentPanoramicCamera);                
            }

            foreach (CameraView cameraView in _currentPanoramicCamera.Cameras)
            {
                cameraView.Device = _device;
                _camerasAdded.Add(cameraView);
            }

            return true;
        }

        /// <summary>
        /// Two panoramic cameras count as the same when both Port and Address are equal, regardless
        /// of object identity.
        /// </summary>
        private bool DeviceContainsPanoramicCamera(Device device, CameraPanoramic camera)
        {
            foreach (CameraPanoramic panoramicCamera in device.PanoramicCameras)
            {
                if (camera.Port == panoramicCamera.Port && camera.Address == panoramicCamera.Address)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// The || short-circuits, so the HTTP request is sent only when the ping fails. Ping errors
        /// are swallowed, while HTTP errors propagate to SaveStateCamera.
        /// </summary>
        private bool IsCameraOnline(Camera camera)
        {
            return (RespondsToPing(camera) || RespondsToHttpRequest(camera));            
        }

        private bool RespondsToPing(Camera camera)
        {

            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();

                // Waits up to 5000 ms. Any exception, such as an unresolvable host, yields false
                // so the HTTP check still runs.
                PingReply reply = pingSender.Send(camera.Address, 5000);
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                    return false;
            }
            catch(Exception)
            {
                return false;
            }
        }

        private bool RespondsToHttpRequest(Camera camera)
        {
            try
            {
                // Requests the root page over plain http through the system proxy with a 4000 ms
                // timeout. Credentials come from _currentCamera, which is the camera passed in on
                // every call path here. Only status 200 counts as online.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}", camera.Address));
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.PreAuthenticate = true;
                request.Credentials = new NetworkCredential(_currentCamera.UserName, _currentCamera.Password);
                request.Timeout = 4000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in a message starting with " (HTTP request failed: " so
                // SaveStateCamera can append it to its offline message.
                throw new Exception(string.Format(" (HTTP request failed: {0})", ex.Message), ex);
            }
         }

        /// <summary>
        /// The shown total is the larger of the list size and index+1, so an unsaved new camera is
        /// counted. Example: two saved cameras at index 2 show "Camera 3 of 3". Previous is enabled
        /// only past the first camera. Remove needs an address and a non-empty list. _currentCamera
        /// must be non-null here.
        /// </summary>
        private void UpdateStatus()
        {
            int cameraCount = _camerasAdded.Count;

            if (cameraCount < _currentCameraIndex + 1)
            {
                cameraCount = _currentCameraIndex + 1;
            }

            labelStatusBar.Text = string.Format("Camera {0} of {1}", (_currentCameraIndex + 1), cameraCount);
            buttonPreviousCamera.Enabled = _currentCameraIndex > 0;
            buttonRemoveCamera.Enabled = !string.IsNullOrEmpty(_currentCamera.Address) && _camerasAdded.Count > 0;
        }

        /// <summary>
        /// Order matters: the editor is checked first, then free numbers are computed. With none
        /// free, a message is shown and the dialog closes before any wiring happens. After the
        /// editor is wired and shown, the dialog also closes if adding one more camera would exceed
        /// the limit.
        /// </summary>
        private void DeviceIpCameraAddUi_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            if (_cameraIpAddUiControl == null)
            {
                throw new Exception("FormCameraIpAdd._cameraIpAddUiControl is null.");
            }

            List<int> availableNumbers = CameraIpGetAllAvailableNumbers();

            if (availableNumbers.Count == 0)
            {
                comboBoxCameraNumber.Enabled = false;
                MessageBox.Show("The device doesn't support additional cameras", "Error");
                this.Close();
                return;
            }

            comboBoxCameraNumber.DataSource = availableNumbers;
            comboBoxCameraNumber.SelectedIndex = 0;
            comboBoxCameraNumber.Enabled = true;

            _cameraIpAddUiControl.Camera = _currentCamera;
            // The editor's address checks are routed through the Fire methods, so they reach
            // whoever subscribed to this form's events.
            _cameraIpAddUiControl.IsValidCameraIpAddress += new CameraIpAddUi.CameraHandler(FireIsValidCameraIpAddress);
            _cameraIpAddUiControl.IsValidPanoramicCameraIpAddress += new CameraIpAddUi.CameraPanoramicHandler(FireIsValidPanoramicCameraIpAddress);
            _cameraIpAddUiControl.ChangePassword += new CameraIpAddUi.ChangePasswordHandler(CameraIpAddUiControl_ChangePassword);
            panelMain.Controls.Add(_cameraIpAddUiControl);
            buttonPreviousCamera.Enabled = false;
            buttonRemoveCamera.Enabled = false;

            if (IsValidCameraCount())
            {
                return;
            }

            this.Close();
        }

        void CameraIpAddUiControl_ChangePassword(string oldPassword, string newPassword) {
        }

        public event CameraHandler IsValidCameraIpAddress;

        private string FireIsValidCameraIpAddress(Camera cameraToAdd)
        {
            if (IsValidCameraIpAddress == null)
            {
                return string.Empty;
            }

            return IsValidCameraIpAddress(cameraToAdd);
        }

        public event CameraPanoramicHandler IsValidPanoramicCameraIpAddress;

        private string FireIsValidPanoramicCameraIpAddress(CameraPanoramic camera)
        {
            if (IsValidPanoramicCameraIpAddress == null)
            {
                return string.Empty;
            }

            return IsValidPanoramicCameraIpAddress(camera);
        }

        /// <summary>
        /// Counts device and encoder cameras, cameras already added, and one more for the camera
        /// about to be created. Example: limit 4 with 2 existing and 1 added gives 4, which is
        /// allowed; with 2 added it gives 5, so a message is shown and false is returned.
        /// </summary>
        private bool IsValidCameraCount()
        {
            List<Camera> existingCameras = new List<Camera>();
            existingCameras.AddRange(_device.Cameras);

            foreach (Encoder encoder in _device.Encoders)
            {
                existingCameras.AddRange(encoder.Cameras);
            }
                        
            if (existingCameras.Count + _camerasAdded.Count + 1 > _device.Capabilities.MaxNumberOfIpCameras)
            {
                MessageBox.Show(string.Format(CoordinatorText.GetText(TextId.FormCameraIpAdd_ReachedMaximumNumberOfIpCameras), _device.Capabilities.MaxNumberOfIpCameras));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes the chosen add mode to the editor and shows the navigation panel only in multiple
        /// mode. It then re-populates the editor's model list for its current manufacturer.
        /// </summary>
        private void radioButtonCameraAdd_MouseUp(object sender, MouseEventArgs e)
        {
            if (radioButtonAddCameraMulitiple.Checked)
            {
                _cameraIpAddUiControl.CameraAddMode = CameraIpAddUi.AddMode.Multiple;
            }
            else
            {
                _cameraIpAddUiControl.CameraAddMode = CameraIpAddUi.AddMode.Single;
            }

            panelNavigation.Visible = radioButtonAddCameraMulitiple.Checked;
            _cameraIpAddUiControl.PopulateModels(_cameraIpAddUiControl.Manufacturer);
            
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: baseLayout stacks the number picker, mode choice, editor area (which
        /// takes the spare height), navigation bar (hidden at start) and save/cancel row. The
        /// status bar sits below it, and Enter and Escape map to Save and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dialogPanelBorder = new System.Windows.Forms.Panel();
            this.buttonRemoveCamera = new System.Windows.Forms.Button();
            this.buttonNextCamera = new System.Windows.Forms.Button();
            this.buttonPreviousCamera = new System.Windows.Forms.Button();
            this.panelSave = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSaveConfiguration = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.comboBoxCameraNumber = new System.Windows.Forms.ComboBox();
            this.labelCameraNumber = new System.Windows.Forms.Label();
            this.panelCameraAddSelection = new System.Windows.Forms.Panel();
            this.radioButtonAddCameraMulitiple = new System.Windows.Forms.RadioButton();
            this.radioButtonCameraAddSingle = new System.Windows.Forms.RadioButton();
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelStatusBar = new System.Windows.Forms.Label();
            this.baseLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelSave.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelCameraAddSelection.SuspendLayout();
            this.panelNavigation.SuspendLayout();
            this.baseLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogPanelBorder
            // 
            this.dialogPanelBorder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dialogPanelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogPanelBorder.Location = new System.Drawing.Point(0, 0);
            this.dialogPanelBorder.Name = "dialogPanelBorder";
            this.dialogPanelBorder.Size = new System.Drawing.Size(373, 1);
            this.dialogPanelBorder.TabIndex = 54;
            // 
            // buttonRemoveCamera
            // 
            this.buttonRemoveCamera.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRemoveCamera.Enabled = false;
            this.buttonRemoveCamera.ForeColor = System.Drawing.Color.Black;
            this.buttonRemoveCamera.Image = global::FenvoBex.Hal.Properties.Resources.ButtonTrash;
            this.buttonRemoveCamera.Location = new System.Drawing.Point(12, 5);
            this.buttonRemoveCamera.Name = "buttonRemoveCamera";
            this.buttonRemoveCamera.Size = new System.Drawing.Size(31, 33);
            this.buttonRemoveCamera.TabIndex = 7;
            this.toolTip1.SetToolTip(this.buttonRemoveCamera, "Remove Camera");
            this.buttonRemoveCamera.UseVisualStyleBackColor = true;
            this.buttonRemoveCamera.Click += new System.EventHandler(this.buttonRemoveCamera_Click);
            // 
            // buttonNextCamera
            // 
            this.buttonNextCamera.BackColor = System.Drawing.SystemColors.Control;
            this.buttonNextCamera.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonNextCamera.ForeColor = System.Drawing.Color.Black;
            this.buttonNextCamera.Location = new System.Drawing.Point(309, 6);
            this.buttonNextCamera.Name = "buttonNextCamera";
            this.buttonNextCamera.Size = new System.Drawing.Size(31, 33);
            this.buttonNextCamera.TabIndex = 5;
            this.buttonNextCamera.Text = "4";
            this.toolTip1.SetToolTip(this.buttonNextCamera, "Go to Next Camera");
            this.buttonNextCamera.UseVisualStyleBackColor = true;
            this.buttonNextCamera.Click += new System.EventHandler(this.buttonNextCamera_Click);
            // 
            // buttonPreviousCamera
            // 
            this.buttonPreviousCamera.BackColor = System.Drawing.SystemColors.Control;
            this.buttonPreviousCamera.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonPreviousCamera.ForeColor = System.Drawing.Color.Black;
            this.buttonPreviousCamera.Location = new System.Drawing.Point(272, 6);
            this.buttonPreviousCamera.Name = "buttonPreviousCamera";
            this.buttonPreviousCamera.Size = new System.Drawing.Size(31, 33);
            this.buttonPreviousCamera.TabIndex = 4;
            this.buttonPreviousCamera.Text = "3";
            this.toolTip1.SetToolTip(this.buttonPreviousCamera, "Go to Previous Camera");
            this.buttonPreviousCamera.UseVisualStyleBackColor = true;
            this.buttonPreviousCamera.Click += new System.EventHandler(this.buttonPreviousCamera_Click);
            // 
            // panelSave
            // 
            this.panelSave.BackColor = System.Drawing.SystemColors.Control;
            this.panelSave.Controls.Add(this.buttonCancel);
            this.panelSave.Controls.Add(this.buttonSaveConfiguration);
            this.panelSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSave.Location = new System.Drawing.Point(3, 473);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(367, 39);
            this.panelSave.TabIndex = 58;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(265, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSaveConfiguration
            // 
            this.buttonSaveConfiguration.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSaveConfiguration.ForeColor = System.Drawing.Color.Black;
            this.buttonSaveConfiguration.Location = new System.Drawing.Point(189, 8);
            this.buttonSaveConfiguration.Name = "buttonSaveConfiguration";
            this.buttonSaveConfiguration.Size = new System.Drawing.Size(70, 23);
            this.buttonSaveConfiguration.TabIndex = 6;
            this.buttonSaveConfiguration.Text = "Save";
            this.toolTip1.SetToolTip(this.buttonSaveConfiguration, "Save all Cameras Added");
            this.buttonSaveConfiguration.UseVisualStyleBackColor = true;
            this.buttonSaveConfiguration.Click += new System.EventHandler(this.buttonSaveConfiguration_Click);
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.Controls.Add(this.comboBoxCameraNumber);
            this.panelTop.Controls.Add(this.labelCameraNumber);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(367, 30);
            this.panelTop.TabIndex = 8;
            // 
            // comboBoxCameraNumber
            // 
            this.comboBoxCameraNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraNumber.FormattingEnabled = true;
            this.comboBoxCameraNumber.Location = new System.Drawing.Point(147, 6);
            this.comboBoxCameraNumber.Name = "comboBoxCameraNumber";
            this.comboBoxCameraNumber.Size = new System.Drawing.Size(63, 21);
            this.comboBoxCameraNumber.TabIndex = 1;
            // 
            // labelCameraNumber
            // 
            this.labelCameraNumber.Location = new System.Drawing.Point(21, 10);
            this.labelCameraNumber.Name = "labelCameraNumber";
            this.labelCameraNumber.Size = new System.Drawing.Size(120, 17);
            this.labelCameraNumber.TabIndex = 0;
            this.labelCameraNumber.Text = "Camera Number";
            this.labelCameraNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelCameraAddSelection
            // 
            this.panelCameraAddSelection.AutoSize = true;
            this.panelCameraAddSelection.Controls.Add(this.radioButtonAddCameraMulitiple);
            this.panelCameraAddSelection.Controls.Add(this.radioButtonCameraAddSingle);
            this.panelCameraAddSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCameraAddSelection.Location = new System.Drawing.Point(3, 39);
            this.panelCameraAddSelection.Name = "panelCameraAddSelection";
            this.panelCameraAddSelection.Size = new System.Drawing.Size(367, 28);
            this.panelCameraAddSelection.TabIndex = 2;
            // 
            // radioButtonAddCameraMulitiple
            // 
            this.radioButtonAddCameraMulitiple.AutoEllipsis = true;
            this.radioButtonAddCameraMulitiple.Location = new System.Drawing.Point(173, 8);
            this.radioButtonAddCameraMulitiple.Name = "radioButtonAddCameraMulitiple";
            this.radioButtonAddCameraMulitiple.Size = new System.Drawing.Size(176, 17);
            this.radioButtonAddCameraMulitiple.TabIndex = 1;
            this.radioButtonAddCameraMulitiple.Text = "Add Multiple Cameras";
            this.radioButtonAddCameraMulitiple.UseVisualStyleBackColor = true;
            this.radioButtonAddCameraMulitiple.MouseUp += new System.Windows.Forms.MouseEventHandler(this.radioButtonCameraAdd_MouseUp);
            // 
            // radioButtonCameraAddSingle
            // 
            this.radioButtonCameraAddSingle.AutoEllipsis = true;
            this.radioButtonCameraAddSingle.Checked = true;
            this.radioButtonCameraAddSingle.Location = new System.Drawing.Point(12, 8);
            this.radioButtonCameraAddSingle.Name = "radioButtonCameraAddSingle";
            this.radioButtonCameraAddSingle.Size = new System.Drawing.Size(155, 17);
            this.radioButtonCameraAddSingle.TabIndex = 0;
            this.radioButtonCameraAddSingle.TabStop = true;
            this.radioButtonCameraAddSingle.Text = "Add Single Camera";
            this.radioButtonCameraAddSingle.UseVisualStyleBackColor = true;
            this.radioButtonCameraAddSingle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.radioButtonCameraAdd_MouseUp);
            // 
            // panelNavigation
            // 
            this.panelNavigation.Controls.Add(this.buttonNextCamera);
            this.panelNavigation.Controls.Add(this.buttonRemoveCamera);
            this.panelNavigation.Controls.Add(this.buttonPreviousCamera);
            this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNavigation.Location = new System.Drawing.Point(3, 423);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Size = new System.Drawing.Size(367, 44);
            this.panelNavigation.TabIndex = 0;
            this.panelNavigation.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 73);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(367, 344);
            this.panelMain.TabIndex = 59;
            // 
            // labelStatusBar
            // 
            this.labelStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelStatusBar.Location = new System.Drawing.Point(0, 516);
            this.labelStatusBar.Name = "labelStatusBar";
            this.labelStatusBar.Size = new System.Drawing.Size(373, 18);
            this.labelStatusBar.TabIndex = 1;
            this.labelStatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baseLayout
            // 
            this.baseLayout.AutoSize = true;
            this.baseLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.baseLayout.ColumnCount = 1;
            this.baseLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseLayout.Controls.Add(this.panelTop, 0, 0);
            this.baseLayout.Controls.Add(this.panelSave, 0, 4);
            this.baseLayout.Controls.Add(this.panelNavigation, 0, 3);
            this.baseLayout.Controls.Add(this.panelMain, 0, 2);
            this.baseLayout.Controls.Add(this.panelCameraAddSelection, 0, 1);
            this.baseLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseLayout.Location = new System.Drawing.Point(0, 1);
            this.baseLayout.Name = "baseLayout";
            this.baseLayout.RowCount = 5;
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseLayout.Size = new System.Drawing.Size(373, 515);
            this.baseLayout.TabIndex = 60;
            // 
            // FormCameraIpAdd
            // 
            this.AcceptButton = this.buttonSaveConfiguration;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(373, 534);
            this.Controls.Add(this.baseLayout);
            this.Controls.Add(this.dialogPanelBorder);
            this.Controls.Add(this.labelStatusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCameraIpAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add IP Cameras";
            this.Load += new System.EventHandler(this.DeviceIpCameraAddUi_Load);
            this.panelSave.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelCameraAddSelection.ResumeLayout(false);
            this.panelNavigation.ResumeLayout(false);
            this.baseLayout.ResumeLayout(false);
            this.baseLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
