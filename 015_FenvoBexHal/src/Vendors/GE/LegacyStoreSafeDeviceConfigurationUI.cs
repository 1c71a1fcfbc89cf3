/*
 * Hosts a six-tab configuration control for one device. The constructor localizes the tab
 * captions, and Load then builds a panel for each tab from the shared device state and config
 * mode. When a camera is given, only the Cameras and Recording panels are built, in single-camera
 * mode, and the other four tabs are removed. Their fields stay null, so validation and saving skip
 * them in that case. Load must run before IsDeviceValidData or Save, because the panel fields are
 * only assigned there.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
  public partial class LegacyStoreSafeDeviceConfigurationUi : UserControl
  {
    /// <summary>
    /// When non-null, the control edits only this camera and shows just the Cameras and Recording
    /// tabs.
    /// </summary>
    private Camera       _camera;

    private LegacyStoreSafeDeviceCameras            cameras;
    private LegacyStoreSafeDeviceRecording         recording;
    private LegacyStoreSafeDeviceAlarms              alarms;
    private LegacyStoreSafeDeviceNetwork            network;
    private LegacyStoreSafeDeviceNotifications notifications;
    private LegacyStoreSafeDeviceSystem              system;

    private ConfigMode      _configMode;
    private LegacyStateDevice _deviceState;
    /// <summary>
    /// Load reads _deviceState once, when it builds the panels, so setting this afterwards does not
    /// change which state those panels were created with.
    /// </summary>
    public LegacyStateDevice DeviceState
    {
      get { return _deviceState; }
      set { _deviceState = value; }
    }

    public LegacyStoreSafeDeviceConfigurationUi(LegacyStateDevice deviceState, Camera camera)
      : this(deviceState, camera, ConfigMode.Single)
    {
    }

    public LegacyStoreSafeDeviceConfigurationUi(LegacyStateDevice deviceState, Camera camera, ConfigMode configMode)
    {
      InitializeComponent();

      LocalizeControls();

      _deviceState 	= deviceState;
      _camera 		= camera;
      _configMode 	= configMode;
    }

    /// <summary>
    /// The indexes 0 to 5 follow the order in which the designer adds the tabs. This runs in the
    /// constructor, before Load can remove any tab, so all six pages still exist.
    /// </summary>
    private void LocalizeControls()
    {
      tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
      tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
      tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
      tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
      tabControlMain.TabPages[4].Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
      tabControlMain.TabPages[5].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
    }

    /// <summary>
    /// Checks the panels in tab order and stops at the first invalid one, selecting its tab so the
    /// user lands on the error.
    /// </summary>
    public bool IsDeviceValidData()
    {
      if(!cameras.IsValidData())
      {
        tabControlMain.SelectedTab = tabPageCameras;

        return false;
      }

      if(!recording.IsValidData())
      {
        tabControlMain.SelectedTab = tabPageRecording;

        return false;
      }

      // With a camera, the other four panels are never created, so they are checked only in
      // whole-device mode.
      if(_camera == null)
      {
        if(!alarms.IsValidData())
        {
          tabControlMain.SelectedTab = tabPageAlarms;

          return false;
        }

        if(!network.IsValidData())
        {
          tabControlMain.SelectedTab = tabPageNetwork;

          return false;
        }

        if (!notifications.IsValidData())
        {
          tabControlMain.SelectedTab = tabPageNotifications;

          return false;
        }

        if(!system.IsValidData())
        {
          tabControlMain.SelectedTab = tabPageSystem;

          return false;
        }
      }

      return true;
    }

    public bool Save()
    {
      bool saveComplete = true;

      // The && short-circuits, so once one Save returns false no later panel is saved. For
      // example, if cameras.Save() returns false, recording.Save() is not called.
      saveComplete = saveComplete && cameras.Save();
      saveComplete = saveComplete && recording.Save();

      if (_camera == null)
      {
        saveComplete = saveComplete && alarms.Save();
        saveComplete = saveComplete && network.Save();
        saveComplete = saveComplete && notifications.Save();
        saveComplete = saveComplete && system.Save();
      }

      return saveComplete;
    }

    #region Event Handlers

    /// <summary>
    /// Selecting fires before the switch, so SelectedTab is still the tab being left and e.TabPage
    /// the tab entered. Entering Recording saves Cameras first, then Recording, so the frame rate
    /// controls reflect the camera settings.
    /// </summary>
    private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
    {
      // recording must save cameras first because the recording settings must be in sync with camera settings for the controls to update correctly
      if (e.TabPage == tabPageRecording)
      {
        cameras.Save();

        recording.Save();
        recording.UpdateRecordingFrameRateControls();
      }

      // The result is discarded and e.Cancel is never set, so the tab change goes ahead. The only
      // effect here is the SelectedTab change made on failure.
      IsDeviceValidData();
    }

    private void LegacyStoreSafeDeviceConfigurationUi_Load(object sender, EventArgs e)
    {
      cameras    = (LegacyStoreSafeDeviceCameras)	 LegacyStoreSafeDeviceCameras.GetUI(_deviceState, _configMode);
      recording	 = (LegacyStoreSafeDeviceRecording)	 LegacyStoreSafeDeviceRecording.GetUI(_deviceState, _configMode);

      tabPageCameras.Controls.Add    (cameras);
      tabPageRecording.Controls.Add  (recording);

      if(_camera != null)
      {
        // Limits both panels to this camera's number.
        cameras.SetSingleCameraMode  (_camera.Number);
        recording.SetSingleCameraMode(_camera.Number);

        tabControlMain.TabPages.Remove(tabPageAlarms);
        tabControlMain.TabPages.Remove(tabPageNotifications);
        tabControlMain.TabPages.Remove(tabPageNetwork);
        tabControlMain.TabPages.Remove(tabPageSystem);
      }
      else
      {
				// Each cast throws if GetUI returns a different panel type.
				alarms	      = (LegacyStoreSafeDeviceAlarms)      LegacyStoreSafeDeviceAlarms.GetUI(_deviceState, _configMode);
        network	      = (LegacyStoreSafeDeviceNetwork)     LegacyStoreSafeDeviceNetwork.GetUI(_deviceState, _configMode);
				notifications = (LegacyStoreSafeDeviceNotifications) LegacyStoreSafeDeviceNotifications.GetUI(_deviceState, _configMode);
				system		    = (LegacyStoreSafeDeviceSystem)      LegacyStoreSafeDeviceSystem.GetUI(_deviceState, _configMode);

				tabPageNotifications.Controls.Add (notifications);
        tabPageAlarms.Controls.Add		    (alarms);
        tabPageNetwork.Controls.Add	      (network);
        tabPageSystem.Controls.Add	      (system);
      }
    }

    #endregion Event Handlers
  }
}
