/*
 * Shows one system log entry as read-only, unwrapped text in a dialog that fills the window; a
 * caller creates the form, passes the entry to SetLogDetials and then shows it.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDeviceSystemLogDetails : Form
    {
        public HikvisionDeviceSystemLogDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the whole text each call, one labelled line per field ended with CRLF so the
        /// multiline box breaks lines, with Info last below its own header.
        /// </summary>
        public void SetLogDetials(HikvisionDriverSystemLogEntry logEntry)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("Id: {0}\r\n", logEntry.Id));
            // Both parts are formatted with the current culture.
            sb.Append(string.Format("Date: {0} {1}\r\n", logEntry.Date.ToShortDateString(), logEntry.Date.ToLongTimeString()));
            sb.Append(string.Format("Major Type: {0}\r\n", logEntry.MajorType));
            sb.Append(string.Format("Minor Type: {0}\r\n", logEntry.MinorType));
            sb.Append(string.Format("Camera Number: {0}\r\n", logEntry.CameraNumber));
            sb.Append(string.Format("Remote User: {0}\r\n", logEntry.RemoteUser));
            sb.Append(string.Format("Remote Host: {0}\r\n", logEntry.RemoteHost));
            sb.Append(string.Format("Local User: {0}\r\n", logEntry.LocalUser));
            sb.Append(string.Format("Details: \r\n{0}", logEntry.Info));

            textBoxLogDetails.Text = sb.ToString();
        }
    }
}
