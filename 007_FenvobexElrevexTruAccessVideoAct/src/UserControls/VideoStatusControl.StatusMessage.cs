/*
 * Shows a status line or a loading image in a video panel, and lets the user double-click the line
 * to raise a reconnection event. ShowStatusMessage stores the value it is given, writes it to the
 * label and hides the image. RefreshCurrentUICulture writes that stored value again.
 */
using System;
using System.Windows.Forms;
using LocalizedText = Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    public partial class VideoStatusControl : UserControl
    {
        public delegate void ReconnectionEventHandler();

        /// <summary>
        /// Holds the last value passed to ShowStatusMessage so RefreshCurrentUICulture can reapply
        /// it; it stays empty until the first call.
        /// </summary>
        string currentMessagKey = string.Empty;

        public VideoStatusControl()
        {
            InitializeComponent();
        }

        #region ctrl properties
        /// <summary>
        /// The image and the label always get opposite visibility, so a false value here also means
        /// the label is showing.
        /// </summary>
        internal bool ShowLoadingImage
        {
            get { return picProgressbar.Visible; }
            set
            {
                picProgressbar.Visible = value;
                lblStatusMessage.Visible = !value;
            }
        }

        #endregion

        /// <summary>
        /// Hiding the image first makes the label visible before BringToFront puts it on top.
        /// </summary>
        internal void ShowStatusMessage(string messageKey)
        {
            currentMessagKey = messageKey;
            this.SetStatusMessage(messageKey);
            this.ShowLoadingImage = false;
            lblStatusMessage.BringToFront();
        }

        internal void RefreshCurrentUICulture()
        {
            this.SetStatusMessage(currentMessagKey);
        }

        /// <summary>
        /// The label shows the argument exactly as passed; no lookup by key happens here.
        /// </summary>
        private void SetStatusMessage(string messageKey)
        {
            lblStatusMessage.Text = messageKey;
            if (lblStatusMessage.Text == string.Empty)
            {
                lblStatusMessage.Text = messageKey;
            }
        }
        public event ReconnectionEventHandler ReconnectionEvent;

        /// <summary>
        /// Double-clicking the message is the only shown way to raise ReconnectionEvent; with no
        /// subscribers nothing happens.
        /// </summary>
        private void lblStatusMessage_DoubleClick(object sender, EventArgs e)
        {
            if (ReconnectionEvent != null)
            {
                ReconnectionEvent();
            }
        }

        /// <summary>
        /// The argument is text already fetched from CoordinatorText, so that text is what gets
        /// stored and later reapplied.
        /// </summary>
        internal void InitVideoStatusControl()
        {
            this.ShowStatusMessage(LocalizedText.CoordinatorText.GetText(LocalizedText.TextId.VideoPlayerNoActiveVideo));
        }
    }
}
