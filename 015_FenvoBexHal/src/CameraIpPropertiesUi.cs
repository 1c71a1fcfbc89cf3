/*
 * A Windows Forms control that shows one tab page holding a CameraIpCapabilitiesUi docked to fill
 * it. The camera given to the constructor is stored here, exposed read-only through Camera and
 * handed down to that child control.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    public class CameraIpPropertiesUi : UserControl
    {
        #region Private Fields
        /// <summary>
        /// camera properties object
        /// </summary>
        protected Camera _camera;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected CameraIpCapabilitiesUi cameraIpCapabilitiesUi;

        protected System.Windows.Forms.TabControl tabControl_Main;
        protected System.Windows.Forms.TabPage tabPage_Capabilities;
        #endregion

        #region Constructors
        public CameraIpPropertiesUi()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it reads the tab page that method creates;
            // this constructor leaves the camera null.
            LocalizeControls();
        }

        /// <summary>
        /// Do translation
        /// </summary>
        private void LocalizeControls()
        {
            // TabPages[0] is tabPage_Capabilities, the only page added to the tab control.
            tabControl_Main.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCapabilities);
        }

        public Camera Camera
        {
            get { return _camera; }
        }

        public CameraIpPropertiesUi(Camera camera)
        {
            _camera = camera;
            InitializeComponent();
            // The child control exists only once InitializeComponent has run, so the camera is
            // passed on afterwards; this path skips LocalizeControls, so the tab keeps the text
            // set in InitializeComponent.
            cameraIpCapabilitiesUi.Camera = camera;
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.tabPage_Capabilities = new System.Windows.Forms.TabPage();
            this.cameraIpCapabilitiesUi = new CameraIpCapabilitiesUi();
            this.tabControl_Main.SuspendLayout();
            this.tabPage_Capabilities.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Controls.Add(this.tabPage_Capabilities);
            this.tabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(245, 217);
            this.tabControl_Main.TabIndex = 3;
            // 
            // tabPage_Capabilities
            // 
            this.tabPage_Capabilities.Controls.Add(this.cameraIpCapabilitiesUi);
            this.tabPage_Capabilities.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Capabilities.Name = "tabPage_Capabilities";
            this.tabPage_Capabilities.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Capabilities.Size = new System.Drawing.Size(237, 191);
            this.tabPage_Capabilities.TabIndex = 0;
            this.tabPage_Capabilities.Text = "Capabilities";
            this.tabPage_Capabilities.UseVisualStyleBackColor = true;
            // 
            // cameraIpCapabilitiesUi
            // 
            this.cameraIpCapabilitiesUi.BackColor = System.Drawing.Color.Transparent;
            this.cameraIpCapabilitiesUi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraIpCapabilitiesUi.Location = new System.Drawing.Point(3, 3);
            this.cameraIpCapabilitiesUi.Name = "cameraIpCapabilitiesUi";
            this.cameraIpCapabilitiesUi.Size = new System.Drawing.Size(231, 185);
            this.cameraIpCapabilitiesUi.TabIndex = 4;
            // 
            // CameraIpPropertiesUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Main);
            this.Name = "CameraIpPropertiesUi";
            this.Size = new System.Drawing.Size(245, 217);
            this.tabControl_Main.ResumeLayout(false);
            this.tabPage_Capabilities.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
