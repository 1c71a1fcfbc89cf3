/*
 * Hosts six per-area configuration controls in tabs and passes each operation on to them. The
 * configuration object lives on the driver passed to the constructor, and Populate gives that
 * object and the driver to every child control. Save and IsValid check the children in a fixed
 * order and stop at the first failure, switching to that child's tab so the user sees the problem.
 * PushConfigurationToDevice then tells every child to send its settings. ShowOnlyCameraTabs can
 * trim the view down to the camera tab alone.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    public partial class Tvr30DeviceConfigurationUI : UserControl
    {
        string _baseXml = string.Empty;
        Tvr30Driver _tvr30Driver;

        public Tvr30DeviceConfigurationUI(Tvr30Driver tvr30Driver)
        {
            // InitializeComponent must run first because LocalizeControls indexes TabPages 0 to 5,
            // which exist only once the designer code has added the six pages.
            InitializeComponent();
            LocalizeControls();

            _tvr30Driver = tvr30Driver;
        }

        /// <summary>
        /// Removes every tab except the first, which is the Cameras page, then selects the given
        /// camera inside it.
        /// </summary>
        public void ShowOnlyCameraTabs(int cameraNumber)
        {
            // Always removes index 1 so the Cameras page at index 0 stays. With six pages, idx
            // runs 6, 5, 4, 3, 2, giving five removals and leaving one page.
            for (int idx = tabControlMain.TabPages.Count; idx > 1; idx--)
            {
                tabControlMain.TabPages.RemoveAt(1);
            }

            cameraConfigControl.SelectCamera(cameraNumber);
        }

        public bool ApplyPTZFlags { get { return cameraConfigControl.ApplyPTZFlags; } }
        public List<bool> AudioEnabledList { get { return cameraConfigControl.AudioEnabledList; } }
        public string[] CameraTitles { get { return cameraConfigControl.CameraTitles; } }
        public List<bool> CameraVisibleList { get { return cameraConfigControl.CameraVisibleList; } }

        /// <summary>
        /// Nothing is cached here: each get and set goes through the driver, so every reader sees
        /// the driver's current ConfigurationDevice.
        /// </summary>
        public Tvr30StateDevice Configuration
        {
            get { return _tvr30Driver.ConfigurationDevice; }
            set { _tvr30Driver.ConfigurationDevice = value; }
        }

        public bool HasDataChanged
        {
            get
            {
                foreach (TabPage tabPage in tabControlMain.TabPages)
                {
                }

                return false;
            }
        }

        public bool HasAudioEnabledListChanged
        {
            get { return cameraConfigControl.HasAudioEnabledListChanged; }
            set { cameraConfigControl.HasAudioEnabledListChanged = value; }
        }

        public List<bool> PTZEnabledList { get { return cameraConfigControl.PTZEnabledList; } }

        public bool IsRebootRequired { get { return Configuration.RequiresReboot; } }

        /// <summary>
        /// Configuration must be set on the driver before this is called, since each child receives
        /// the value read here. All six children get the same configuration instance and the same
        /// driver.
        /// </summary>
        public void Populate()
        {
            _baseXml = Configuration.BaseXml;

            cameraConfigControl.Configuration = Configuration;
            cameraConfigControl.Tvr30Driver = _tvr30Driver;

            recordingConfigControl.Configuration = Configuration;
            recordingConfigControl.Tvr30Driver = _tvr30Driver;

            alarmsConfigControl.Configuration = Configuration;
            alarmsConfigControl.Tvr30Driver = _tvr30Driver;

            networkConfigControl.Configuration = Configuration;
            networkConfigControl.Tvr30Driver = _tvr30Driver;

            systemConfigControl.Configuration = Configuration;
            systemConfigControl.Tvr30Driver = _tvr30Driver;

            notificationConfigControl.Configuration = Configuration;
            notificationConfigControl.Tvr30Driver = _tvr30Driver;
        }

        /// <summary>
        /// Saves the children in the order cameras, recording, alarms, network, notifications,
        /// system. On the first failure it selects that child's tab and returns false, so the later
        /// children are not saved.
        /// </summary>
        public bool Save()
        {
            if (!cameraConfigControl.Save())
            {
                tabControlMain.SelectedTab = tabControlMain.TabPages[0];

                return false;
            }

            if (!recordingConfigControl.Save())
            {
                // Selects by index rather than by page, and only when more than one page exists,
                // since after ShowOnlyCameraTabs only the Cameras page remains.
                if (tabControlMain.TabPages.Count > 1)
                    tabControlMain.SelectedTab = tabControlMain.TabPages[1];

                return false;
            }

            if (!alarmsConfigControl.Save())
            {
                tabControlMain.SelectedTab = tabPageAlarms;

                return false;
            }

            if (!networkConfigControl.Save())
            {
                tabControlMain.SelectedTab = tabPageNetwork;

                return false;
            }

            if (!notificationConfigControl.Save())
            {
                tabControlMain.SelectedTab = tabPageNotifications;

                return false;
            }

            if (!systemConfigControl.Save())
            {
                tabControlMain.SelectedTab = tabPageSystem;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Pushes in a different order from Save, with recording last, and ignores any result from
        /// the children.
        /// </summary>
        public void PushConfigurationToDevice()
        {
            cameraConfigControl.PushToDevice();
            alarmsConfigControl.PushToDevice();
            notificationConfigControl.PushToDevice();
            networkConfigControl.PushToDevice();
            systemConfigControl.PushToDevice();
            recordingConfigControl.PushToDevice();
        }

        public bool ConfigurationHasChanged
        {
            get
            {
                var retVal = false;

                // The non-short-circuit | calls every child's check even after one has returned
                // true. For example, if cameras report true and alarms false, all six are still
                // queried and the result is true.
                retVal = retVal | cameraConfigControl.ConfigurationHasChanged();
                retVal = retVal | alarmsConfigControl.ConfigurationHasChanged();
                retVal = retVal | networkConfigControl.ConfiguraitonHasChanged();
                retVal = retVal | systemConfigControl.ConfigurationHasChanged();
                retVal = retVal | notificationConfigControl.ConfigurationHasChanged();
                retVal = retVal | recordingConfigControl.ConfigurationHasChanged();

                return retVal;
            }
        }

        public bool CameraConfiguraitonHasChanged
        {
            get { return cameraConfigControl.ConfigurationHasChanged(); }
        }

        public void Reset()
        {
            foreach (TabPage tabPage in tabControlMain.TabPages)
            {
            }
        }

        public bool WriteToXML(XmlWriter writer)
        {
            writer.WriteStartElement("BulkConfiguration");

            foreach (TabPage tabPage in tabControlMain.TabPages)
            {
            }

            writer.WriteEndElement();

            return true;
        }

        public void DisableMotionGridButton()
        {
            cameraConfigControl.DisableMotionGridButton();
        }

        /// <summary>
        /// Checks cameras, alarms, network, notifications and system in that order, and selects the
        /// first failing child's tab before returning false.
        /// </summary>
        public bool IsValid()
        {
            var retval = true;

            if (!cameraConfigControl.IsValid())
            {
                tabControlMain.SelectedTab = tabPageCameras;
                return false;
            }
            if (!alarmsConfigControl.IsValid())
            {
                tabControlMain.SelectedTab = tabPageAlarms;
                return false;
            }
            if (!networkConfigControl.IsValid())
            {
                tabControlMain.SelectedTab = tabPageNetwork;
                return false;
            }
            if (!notificationConfigControl.IsValid())
            {
                tabControlMain.SelectedTab = tabPageNotifications;
                return false;
            }
            if (!systemConfigControl.IsValid())
            {
                tabControlMain.SelectedTab = tabPageSystem;
                return false;
            }

            return retval;
        }

        /// <summary>
        /// Relies on the designer order of the pages: Cameras, Recording, Alarms, Network,
        /// Notifications, System. It runs before any tab can be removed, so all six indices are
        /// present.
        /// </summary>
        void LocalizeControls()
        {
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            tabControlMain.TabPages[4].Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            tabControlMain.TabPages[5].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
        }
    }
}
