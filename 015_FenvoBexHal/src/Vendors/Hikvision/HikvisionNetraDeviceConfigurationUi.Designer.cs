namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionNetraDeviceConfigurationUi : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void  InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCameras = new System.Windows.Forms.TabPage();
            this.tabPageRecording = new System.Windows.Forms.TabPage();
            this.tabPageAlarms = new System.Windows.Forms.TabPage();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add( this.tabPageCameras );
            this.tabControlMain.Controls.Add( this.tabPageRecording );
            this.tabControlMain.Controls.Add( this.tabPageAlarms );
            this.tabControlMain.Controls.Add( this.tabPageNetwork );
            this.tabControlMain.Controls.Add( this.tabPageNotifications );
            this.tabControlMain.Controls.Add( this.tabPageSystem );
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point( 0, 0 );
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size( 762, 654 );
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler( this.mainTabControl_Selecting );
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageCameras.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageCameras.TabIndex = 4;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageRecording.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageAlarms.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageNetwork.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageNotifications.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageNotifications.TabIndex = 5;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageSystem.Size = new System.Drawing.Size( 754, 628 );
            this.tabPageSystem.TabIndex = 6;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // HikvisionDeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tabControlMain );
            this.Name = "HikvisionDeviceConfigurationUi";
            this.Size = new System.Drawing.Size( 762, 654 );
            this.Load += new System.EventHandler( this.HikvisionDeviceConfigurationUi_Load );
            this.tabControlMain.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Records if we've saved.
        /// </summary>
        protected bool _saved = false;

        /// <summary>
        /// Stores the list of camera manufacturers.
        /// </summary>
        protected System.Collections.Generic.List< CameraManufacturerInfo >
            _cameraManufacturers = new System.Collections.Generic.List< CameraManufacturerInfo >();

        /// <summary>
        /// Stores the device state.
        /// </summary>
        protected HikvisionStateDevice _deviceState = null;

        /// <summary>
        /// Stores the configuration mode.
        /// </summary>
        public ConfigMode ConfigMode;

        #endregion

        #region Objects in this class

        /// <summary>
        /// Stores the list of camera manufacturers.
        /// </summary>
        public System.Collections.Generic.List< CameraManufacturerInfo > CameraManufacturers
        {
            get
            {
                return _cameraManufacturers;
            }
            set
            {
                _cameraManufacturers.Clear();
                _cameraManufacturers.AddRange( value );
            }
        }

        /// <summary>
        /// Holds the state device.
        /// </summary>
        public HikvisionStateDevice DeviceState
        {
            get
            {
                return _deviceState;
            }
            set
            {
                _deviceState = value;
            }
        }

        /// <summary>
        /// Holds the state of the current camera.
        /// </summary>
        protected Camera _currentCamera = null;

        /// <summary>
        /// Holds the UI that is shown for cameras.
        /// </summary>
        protected HikvisionNetraDeviceCameras cameras;

        /// <summary>
        /// Holds the UI for recording.
        /// </summary>
        protected HikvisionNetraDeviceRecording recording;

        /// <summary>
        /// Holds the UI for alarms.
        /// </summary>
        protected HikvisionNetraDeviceAlarms alarms;

        /// <summary>
        /// Holds the UI for network.
        /// </summary>
        protected HikvisionNetraDeviceNetwork network;

        /// <summary>
        /// Holds the UI for notifications.
        /// </summary>
        protected HikvisionNetraDeviceNotifications notifications;

        /// <summary>
        /// Holds the UI for the device system.
        /// </summary>
        protected HikvisionNetraDeviceSystem systemInfo;

        protected System.Windows.Forms.TabPage tabPageAlarms;
        protected System.Windows.Forms.TabPage tabPageNetwork;
        protected System.Windows.Forms.TabPage tabPageCameras;
        protected System.Windows.Forms.TabPage tabPageRecording;
        protected System.Windows.Forms.TabPage tabPageNotifications;
        protected System.Windows.Forms.TabPage tabPageSystem;
        protected System.Windows.Forms.TabControl tabControlMain;
        #endregion

        #region Methods in this class
        #region Constructors
        /// <summary>
        /// A plain vanilla constructor.
        /// </summary>
        public HikvisionNetraDeviceConfigurationUi()
        {
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Constructor with a state device arguement.
        /// </summary>
        /// <param name="deviceState">Holds the state.</param>
        public HikvisionNetraDeviceConfigurationUi( HikvisionStateDevice deviceState )
            : this()
        {
            _deviceState = deviceState;
        }

        /// <summary>
        /// Constructor with a state device arguement.
        /// </summary>
        /// <param name="deviceState">Holds the state.</param>
        /// <param name="camera">Holds the current camera.</param>
        public HikvisionNetraDeviceConfigurationUi( HikvisionStateDevice deviceState, Camera camera )
            : this( deviceState )
        {
            _currentCamera = camera;
        }
        #endregion

        private void LocalizeControls()
        {
            tabControlMain.TabPages[ 0 ].Text = CoordinatorText.GetText( TextId.CommonTabNameCameras ); // Cameras
            tabControlMain.TabPages[ 1 ].Text = CoordinatorText.GetText( TextId.CommonTabNameRecording ); // Recording
            tabControlMain.TabPages[ 2 ].Text = CoordinatorText.GetText( TextId.CommonTabNameAlarms ); // Alarms
            tabControlMain.TabPages[ 3 ].Text = CoordinatorText.GetText( TextId.CommonTabNameNetwork ); // Network
            tabControlMain.TabPages[ 4 ].Text = CoordinatorText.GetText( TextId.CommonTabNameNotifications ); // Notifications
            tabControlMain.TabPages[ 5 ].Text = CoordinatorText.GetText( TextId.CommonTabNameSystem ); // System

        }

        /// <summary>
        /// Sets up the UI, when we are in _single mode.
        /// </summary>
        protected virtual void SetupUI()
        {
            if ( _currentCamera == null )
            {
                cameras = HikvisionNetraDeviceCameras.GetUI( _deviceState );
                tabPageCameras.Controls.Add( cameras );

                recording = HikvisionNetraDeviceRecording.GetUi( _deviceState );
                tabPageRecording.Controls.Add( recording );

                alarms = HikvisionNetraDeviceAlarms.GetUi( _deviceState );
                tabPageAlarms.Controls.Add( alarms );

                network = HikvisionNetraDeviceNetwork.GetUI( _deviceState );
                tabPageNetwork.Controls.Add( network );

                notifications = HikvisionNetraDeviceNotifications.GetUI( _deviceState );
                tabPageNotifications.Controls.Add( notifications );

                systemInfo = HikvisionNetraDeviceSystem.GetUI( _deviceState );
                tabPageSystem.Controls.Add( systemInfo );
            }
            else
            {
                cameras = HikvisionNetraDeviceCameras.GetUI( _deviceState );
                cameras.SetSingleCameraMode( _currentCamera.Number );
                tabPageCameras.Controls.Add( cameras );
                tabPageCameras.Text = "Camera";

                recording = HikvisionNetraDeviceRecording.GetUi( _deviceState );
                recording.SetSingleCameraMode( _currentCamera.Number );
                tabPageRecording.Controls.Add( recording );

                tabControlMain.TabPages.Remove( tabPageAlarms );
                tabControlMain.TabPages.Remove( tabPageNetwork );
                tabControlMain.TabPages.Remove( tabPageNotifications );
                tabControlMain.TabPages.Remove( tabPageSystem );
            }
        }

        /// <summary>
        /// Sets up the UI, when we are in bulk config.
        /// </summary>
        protected virtual void SetupBulkUI()
        {
            cameras = HikvisionNetraDeviceCameras.GetBulkConfigurationUI( _deviceState, ConfigMode );
            tabPageCameras.Controls.Add( cameras );

            recording = HikvisionNetraDeviceRecording.GetBulkConfigurationUi( _deviceState, ConfigMode );
            tabPageRecording.Controls.Add( recording );

            alarms = HikvisionNetraDeviceAlarms.GetBulkConfigurationUi( _deviceState, ConfigMode );
            tabPageAlarms.Controls.Add( alarms );

            network = HikvisionNetraDeviceNetwork.GetBulkConfigurationUI( _deviceState, ConfigMode );
            tabPageNetwork.Controls.Add( network );

            notifications = HikvisionNetraDeviceNotifications.GetBulkConfigurationUi( _deviceState, ConfigMode );
            tabPageNotifications.Controls.Add( notifications );

            systemInfo = HikvisionNetraDeviceSystem.GetBulkConfigurationUI( _deviceState, ConfigMode );
            tabPageSystem.Controls.Add( systemInfo );
        }

        /// <summary>
        /// Saves the values from the form to the state device.
        /// </summary>
        public virtual void Save()
        {
            // short circuit this if we've already saved.
            if ( _saved == true )
                return;

            cameras.Save();
            recording.Save();
            if ( alarms != null )
                alarms.Save();
            if ( notifications != null )
                notifications.Save();
            if ( network != null )
                network.Save();
            if ( systemInfo != null )
                systemInfo.Save();

            _saved = true;
        }
        #endregion

        private void HikvisionDeviceConfigurationUi_Load(object sender, System.EventArgs e)
        {
            if ( DesignMode == true )
                return;

            if ( ConfigMode == ConfigMode.Single )
                SetupUI();
            else
                SetupBulkUI();
        }

        /// <summary>
        /// Checks to see if the data for the cameras is valid.
        /// </summary>
        /// <returns>True if yes, otherwise false.</returns>
        public bool IsCameraValidData
        {
            get
            {
                return cameras.IsValidData();
            }
        }

        /// <summary>
        /// Checks to see if the data is valid.
        /// </summary>
        /// <returns>True if yes, otherwise false.</returns>
        public virtual bool IsDeviceValidData()
        {
            if ( cameras != null )
            {
                if ( cameras.IsValidData() == false )
                {
                    tabControlMain.SelectedTab = tabPageCameras;
                    return false;
                }
            }
            if ( recording != null )
            {
                if ( recording.IsValidData() == false )
                {
                    tabControlMain.SelectedTab = tabPageRecording;
                    return false;
                }
            }
            if ( alarms != null )
            {
                if ( alarms.IsValidData() == false )
                {
                    tabControlMain.SelectedTab = tabPageAlarms;
                    return false;
                }
            }
            if ( notifications != null )
            {
                if ( notifications.IsValidData() == false )
                {
                    tabControlMain.SelectedTab = tabPageNotifications;
                    return false;
                }
            }
            if ( network != null )
            {
                if ( network.IsValidData() == false )
                {
                    tabControlMain.SelectedTab = tabPageNetwork;
                    return false;
                }
            }
            if ( systemInfo != null )
            {
                if ( systemInfo.IsValidData() == false )
                {
                    tabControlMain.SelectedTab = tabPageSystem;
                    return false;
                }
            }

            return true;
        }

        private void mainTabControl_Selecting( object sender, System.Windows.Forms.TabControlCancelEventArgs e )
        {
            IsDeviceValidData();
        }
    }
}
