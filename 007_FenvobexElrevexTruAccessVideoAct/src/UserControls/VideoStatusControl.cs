/*
 * Localizes the status control for a given language and starts it on the no-active-video status.
 */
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
        #region Public methods

        internal void InitVideoStatusControl(string language)
        {
            // Changes the UI culture of the whole calling thread, so later resource lookups on
            // that thread use it too. An unknown culture name throws here.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(GetType());
            componentResourceManager.ApplyResources(lblStatusMessage, "lblStatusMessage");
            ShowStatusMessage("NO_ACTIVE_VIDEO"); // Default set up as no active
        }
        #endregion

 
    }
}
