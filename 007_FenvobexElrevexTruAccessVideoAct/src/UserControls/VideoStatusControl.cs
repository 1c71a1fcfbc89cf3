using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvobex.Elrevex.TruAccess.VideoActivexControl.Properties;
using System.Threading;
using System.Globalization;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    public partial class VideoStatusControl : UserControl
    {
        #region Declarations
        #region Events
        public event ReconnectionEventHandler ReconnectionEvent;
        public delegate void ReconnectionEventHandler();
        #endregion
        /// <summary>
        /// Kept so RefreshCurrentUICulture can look up the same key again in a new culture.
        /// </summary>
        private string currentMessagKey = string.Empty;
        #endregion
        #region Constructor

        public VideoStatusControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Hides or shows the load Image in center of Status Control
        /// </summary>
        internal bool ShowLoadingImage
        {
            get
            {
                return this.picProgressbar.Visible;
            }

            set
            {
                // Both controls fill the same area, so exactly one of them shows at a time.
                this.picProgressbar.Visible = value;
                this.lblStatusMessage.Visible = !value;
            }
        }

        /// <summary>
        /// Shows text message at the centre of status control 
        /// </summary>
        /// <param name="messageKey">messagename</param>
        internal void ShowStatusMessage(string messageKey)
        {
            this.currentMessagKey = messageKey;
            SetStatusMessage(messageKey);
            ShowLoadingImage = false;
            this.lblStatusMessage.BringToFront();
        }

        internal void RefreshCurrentUICulture()
        {
            SetStatusMessage(this.currentMessagKey);
        }

        /// <summary>
        /// Set Status Message in label from resource file
        /// </summary>
        /// <param name="messageKey"></param>
        private void SetStatusMessage(string messageKey)
        {
            this.lblStatusMessage.Text = Resources.ResourceManager.GetString(messageKey);
            // A missing key gives null, which the label stores as empty, so the raw key is shown
            // instead. An empty resource string also falls back to the key.
            if (this.lblStatusMessage.Text == string.Empty)
            {
                this.lblStatusMessage.Text = messageKey;
            }

            
        }

        private void lblStatusMessage_DoubleClick(object sender, EventArgs e)
        {
            // Only the label raises this, so double-clicking does nothing while the loading image
            // is showing.
            if (this.ReconnectionEvent != null)
            {
                this.ReconnectionEvent();
            }
        }

        internal void InitVideoStatusControl(string language)
        {
            // Set before ApplyResources and the message lookup, because both read the thread's UI
            // culture.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(GetType());
            componentResourceManager.ApplyResources(lblStatusMessage, "lblStatusMessage");
            ShowStatusMessage("NO_ACTIVE_VIDEO"); // Default set up as no active
        }
        #endregion

 
    }
}
