/*
 * Shows a read-only view of one camera's IP capabilities above a Close button. The Close button is
 * both the accept and the cancel button, so Enter and Esc both close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Read-only dialog listing an IP camera's capabilities.
    /// </summary>
    public class FormCameraProperties : Form
    {
        private CameraIpCapabilitiesUi cameraIpCapabilitiesUi;
        private Panel panelBottom;
        private Button buttonClose;

        public FormCameraProperties(Camera camera)
        {
            InitializeComponent();

            this.Text = CoordinatorText.GetText(TextId.FormCameraProperties_Title);
            this.buttonClose.Text = CoordinatorText.GetText(TextId.CommonButtonClose);

            // A null camera keeps the plain localized title and is still passed on to the
            // capabilities control.
            if (camera != null)
                this.Text += String.Format(" - {0}", camera.Title);

            cameraIpCapabilitiesUi.Camera = camera;
        }

        private void InitializeComponent()
        {
            this.cameraIpCapabilitiesUi = new CameraIpCapabilitiesUi();
            this.panelBottom = new Panel();
            this.buttonClose = new Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cameraIpCapabilitiesUi
            // 
            this.cameraIpCapabilitiesUi.Dock = DockStyle.Fill;
            this.cameraIpCapabilitiesUi.Name = "cameraIpCapabilitiesUi";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(300, 38);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(213, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.Text = "Close";
            // 
            // FormCameraProperties
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(300, 360);
            this.Controls.Add(this.cameraIpCapabilitiesUi);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormCameraProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
