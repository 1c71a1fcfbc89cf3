/*
 * Hosts the text overlay control in a dialog with OK and Cancel buttons. The caller assigns
 * TextOverlayConfig before showing the dialog and reads it back after OK. Both buttons close the
 * form through their DialogResult, and the window and button texts come from the localized text
 * table.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceCamerasTextOverlay : Form
    {
        /// <summary>
        /// The getter asks the control to build its list on each read, while the setter hands the
        /// list to the control directly.
        /// </summary>
        public List<CameraTextOverlay> TextOverlayConfig
        {
            get { return hikvisionCameraTextOverlay1.GetTextOverlayList(); }
            set { hikvisionCameraTextOverlay1.TextOverlayList = value; }
        }

        public HikvisionDeviceCamerasTextOverlay()
        {
            InitializeComponent();

            // Replaces the designer texts after InitializeComponent has created the controls.
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraCommandTextOverlay);
            button_Cancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            button_OK.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel has CausesValidation set to false, so the dialog can close even while an overlay
        /// field fails validation.
        /// </summary>
        private void InitializeComponent()
        {
            button_OK = new System.Windows.Forms.Button();
            button_Cancel = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            hikvisionCameraTextOverlay1 = new HikvisionCameraTextOverlayControl();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // button_OK
            // 
            button_OK.AutoEllipsis = true;
            button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            button_OK.Location = new System.Drawing.Point(433, 40);
            button_OK.Name = "button_OK";
            button_OK.Size = new System.Drawing.Size(75, 23);
            button_OK.TabIndex = 0;
            button_OK.Text = "OK";
            button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            button_Cancel.AutoEllipsis = true;
            button_Cancel.CausesValidation = false;
            button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button_Cancel.Location = new System.Drawing.Point(433, 69);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Size = new System.Drawing.Size(75, 23);
            button_Cancel.TabIndex = 1;
            button_Cancel.Text = "Cancel";
            button_Cancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.BackColor = System.Drawing.SystemColors.Window;
            panel1.Controls.Add(hikvisionCameraTextOverlay1);
            panel1.Controls.Add(button_Cancel);
            panel1.Controls.Add(button_OK);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(516, 150);
            panel1.TabIndex = 3;
            // 
            // hikvisionCameraTextOverlay1
            // 
            hikvisionCameraTextOverlay1.AutoSize = true;
            hikvisionCameraTextOverlay1.Location = new System.Drawing.Point(12, 12);
            hikvisionCameraTextOverlay1.MinimumSize = new System.Drawing.Size(0, 113);
            hikvisionCameraTextOverlay1.Name = "hikvisionCameraTextOverlay1";
            hikvisionCameraTextOverlay1.Size = new System.Drawing.Size(405, 113);
            hikvisionCameraTextOverlay1.TabIndex = 2;
            hikvisionCameraTextOverlay1.TextOverlayList = null;
            // 
            // HikvisionDeviceCamerasTextOverlay
            // 
            AcceptButton = button_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.Gainsboro;
            CancelButton = button_Cancel;
            ClientSize = new System.Drawing.Size(516, 150);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HikvisionDeviceCamerasTextOverlay";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Text Overlay";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private HikvisionCameraTextOverlayControl hikvisionCameraTextOverlay1;
        private System.Windows.Forms.Panel panel1;
    }
}
