/*
 * Builds a form holding one docked WebBrowser; InitializeComponent hooks the Load handler, so
 * navigation to Address waits until the form loads, and Address must be set before then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Shows a device's or camera's own configuration web page. With Address set, the page
    /// http://Address/ opens when the form loads; callers may instead navigate Browser
    /// themselves.
    /// </summary>
    public class FormConfigurationWebpage : Form
    {
        private WebBrowser webBrowser;

        public FormConfigurationWebpage()
        {
            InitializeComponent();
        }

        public string Address { get; set; }

        public WebBrowser Browser
        {
            get { return webBrowser; }
        }

        private void FormConfigurationWebpage_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Address))
                return;

            // A title the caller already set is kept; only an empty one falls back to the address.
            if (string.IsNullOrEmpty(this.Text))
                this.Text = Address;

            webBrowser.Navigate(new UriBuilder("http", Address).Uri);
        }

        private void InitializeComponent()
        {
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // FormConfigurationWebpage
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.webBrowser);
            this.Name = "FormConfigurationWebpage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormConfigurationWebpage_Load);
            this.ResumeLayout(false);
        }
    }
}
