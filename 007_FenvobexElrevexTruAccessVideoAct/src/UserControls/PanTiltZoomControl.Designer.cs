namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    partial class PanTiltZoomControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanTiltZoomControl));
            this.PnlPtzcontroller = new System.Windows.Forms.Panel();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.ptzTrackbarControl = new PtzTrackbarControl();
            this.tsPanTiltZoom = new CustomToolStrip();
            this.tsbIrisClose = new System.Windows.Forms.ToolStripButton();
            this.tslIris = new System.Windows.Forms.ToolStripLabel();
            this.tsbIrisOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbFocusFar = new System.Windows.Forms.ToolStripButton();
            this.tslFocus = new System.Windows.Forms.ToolStripLabel();
            this.tsbFocusNear = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tslZoom = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsbLeftUp = new System.Windows.Forms.ToolStripButton();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.tsbRightUp = new System.Windows.Forms.ToolStripButton();
            this.tsbLeft = new System.Windows.Forms.ToolStripButton();
            this.tslMove = new System.Windows.Forms.ToolStripLabel();
            this.tsbRight = new System.Windows.Forms.ToolStripButton();
            this.tsbLeftDown = new System.Windows.Forms.ToolStripButton();
            this.tsbDown = new System.Windows.Forms.ToolStripButton();
            this.tsbRightDown = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            this.tsPanTiltZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlPtzcontroller
            // 
            resources.ApplyResources(this.PnlPtzcontroller, "PnlPtzcontroller");
            this.PnlPtzcontroller.ForeColor = System.Drawing.Color.White;
            this.PnlPtzcontroller.Name = "PnlPtzcontroller";
            // 
            // pbMax
            // 
            this.pbMax.Image = Properties.Resources.video_player_ptz_plus;
            resources.ApplyResources(this.pbMax, "pbMax");
            this.pbMax.Name = "pbMax";
            this.pbMax.TabStop = false;
            this.pbMax.Click += new System.EventHandler(this.pbMax_Click);
            this.pbMax.MouseHover += new System.EventHandler(this.pbMax_MouseHover);
            // 
            // pbMin
            // 
            this.pbMin.Image = Properties.Resources.video_player_ptz_minus;
            resources.ApplyResources(this.pbMin, "pbMin");
            this.pbMin.Name = "pbMin";
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            this.pbMin.MouseHover += new System.EventHandler(this.pbMin_MouseHover);
            // 
            // ptzTrackbarControl
            // 
            this.ptzTrackbarControl.Animated = false;
            this.ptzTrackbarControl.AnimationSize = 0.2F;
            this.ptzTrackbarControl.AnimationSpeed = PtzTrackbarControl.AnimateSpeed.Normal;
            resources.ApplyResources(this.ptzTrackbarControl, "ptzTrackbarControl");
            this.ptzTrackbarControl.BackgroundImage = null;
            this.ptzTrackbarControl.ButtonAccentColor = System.Drawing.Color.FromArgb(128, 64, 64, 64);
            this.ptzTrackbarControl.ButtonBorderColor = System.Drawing.Color.Black;
            this.ptzTrackbarControl.ButtonColor = System.Drawing.Color.WhiteSmoke;
            this.ptzTrackbarControl.ButtonCornerRadius = 4u;
            this.ptzTrackbarControl.ButtonSize = new System.Drawing.Size(14, 14);
            this.ptzTrackbarControl.ButtonStyle = PtzTrackbarControl.ButtonType.Hybrid;
            this.ptzTrackbarControl.ContextMenuStrip = null;
            this.ptzTrackbarControl.LargeChange = 2;
            this.ptzTrackbarControl.Maximum = 10;
            this.ptzTrackbarControl.Minimum = 0;
            this.ptzTrackbarControl.Name = "ptzTrackbarControl";
            this.ptzTrackbarControl.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ptzTrackbarControl.ShowButtonOnHover = false;
            this.ptzTrackbarControl.SliderFlyOut = PtzTrackbarControl.FlyOutStyle.Persistant;
            this.ptzTrackbarControl.SmallChange = 1;
            this.ptzTrackbarControl.SmoothScrolling = true;
            this.ptzTrackbarControl.Tag = "PTZ Speed";
            this.ptzTrackbarControl.TickColor = System.Drawing.Color.WhiteSmoke;
            this.ptzTrackbarControl.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.ptzTrackbarControl.TickType = PtzTrackbarControl.TickMode.Composite;
            this.ptzTrackbarControl.TrackBorderColor = System.Drawing.Color.FromArgb(160, 255, 255, 255);
            this.ptzTrackbarControl.TrackDepth = 4;
            this.ptzTrackbarControl.TrackFillColor = System.Drawing.Color.WhiteSmoke;
            this.ptzTrackbarControl.TrackProgressColor = System.Drawing.Color.WhiteSmoke;
            this.ptzTrackbarControl.TrackShadow = false;
            this.ptzTrackbarControl.TrackShadowColor = System.Drawing.Color.WhiteSmoke;
            this.ptzTrackbarControl.TrackStyle = PtzTrackbarControl.TrackType.Progress;
            this.ptzTrackbarControl.Value = 4;
            this.ptzTrackbarControl.ValueChanged += new PtzTrackbarControl.ValueChangedDelegate(this.ptzTrackbarControl_ValueChanged);
            // 
            // tsPanTiltZoom
            // 
            this.tsPanTiltZoom.BackColor = System.Drawing.Color.Black;
            this.tsPanTiltZoom.ColumnCount = 0;
            resources.ApplyResources(this.tsPanTiltZoom, "tsPanTiltZoom");
            this.tsPanTiltZoom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPanTiltZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbIrisClose,
            this.tslIris,
            this.tsbIrisOpen,
            this.tsbFocusFar,
            this.tslFocus,
            this.tsbFocusNear,
            this.tsbZoomOut,
            this.tslZoom,
            this.tsbZoomIn,
            this.tsbLeftUp,
            this.tsbUp,
            this.tsbRightUp,
            this.tsbLeft,
            this.tslMove,
            this.tsbRight,
            this.tsbLeftDown,
            this.tsbDown,
            this.tsbRightDown});
            this.tsPanTiltZoom.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.tsPanTiltZoom.Name = "tsPanTiltZoom";
            this.tsPanTiltZoom.RowCount = 7;
            // 
            // tsbIrisClose
            // 
            resources.ApplyResources(this.tsbIrisClose, "tsbIrisClose");
            this.tsbIrisClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIrisClose.ForeColor = System.Drawing.Color.White;
            this.tsbIrisClose.Image = Properties.Resources.video_player_minus_14;
            this.tsbIrisClose.Name = "tsbIrisClose";
            this.tsbIrisClose.Tag = "IrisClose";
            this.tsbIrisClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbIrisClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tslIris
            // 
            resources.ApplyResources(this.tslIris, "tslIris");
            this.tslIris.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslIris.ForeColor = System.Drawing.Color.White;
            this.tslIris.Image = Properties.Resources.video_player_aperture_14;
            this.tslIris.Name = "tslIris";
            // 
            // tsbIrisOpen
            // 
            resources.ApplyResources(this.tsbIrisOpen, "tsbIrisOpen");
            this.tsbIrisOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIrisOpen.ForeColor = System.Drawing.Color.White;
            this.tsbIrisOpen.Image = Properties.Resources.video_player_plus_14;
            this.tsbIrisOpen.Name = "tsbIrisOpen";
            this.tsbIrisOpen.Tag = "IrisOpen";
            this.tsbIrisOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbIrisOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbFocusFar
            // 
            resources.ApplyResources(this.tsbFocusFar, "tsbFocusFar");
            this.tsbFocusFar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFocusFar.ForeColor = System.Drawing.Color.White;
            this.tsbFocusFar.Image = Properties.Resources.video_player_minus_14;
            this.tsbFocusFar.Name = "tsbFocusFar";
            this.tsbFocusFar.Tag = "FocusFar";
            this.tsbFocusFar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbFocusFar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tslFocus
            // 
            resources.ApplyResources(this.tslFocus, "tslFocus");
            this.tslFocus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslFocus.ForeColor = System.Drawing.Color.White;
            this.tslFocus.Image = Properties.Resources.video_player_focus_14;
            this.tslFocus.Name = "tslFocus";
            // 
            // tsbFocusNear
            // 
            resources.ApplyResources(this.tsbFocusNear, "tsbFocusNear");
            this.tsbFocusNear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFocusNear.ForeColor = System.Drawing.Color.White;
            this.tsbFocusNear.Image = Properties.Resources.video_player_plus_14;
            this.tsbFocusNear.Name = "tsbFocusNear";
            this.tsbFocusNear.Tag = "FocusNear";
            this.tsbFocusNear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbFocusNear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbZoomOut
            // 
            resources.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut.ForeColor = System.Drawing.Color.White;
            this.tsbZoomOut.Image = Properties.Resources.video_player_minus_14;
            this.tsbZoomOut.Name = "tsbZoomOut";
            this.tsbZoomOut.Tag = "ZoomOut";
            this.tsbZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tslZoom
            // 
            resources.ApplyResources(this.tslZoom, "tslZoom");
            this.tslZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslZoom.ForeColor = System.Drawing.Color.White;
            this.tslZoom.Image = Properties.Resources.video_player_zoom_14;
            this.tslZoom.Name = "tslZoom";
            // 
            // tsbZoomIn
            // 
            resources.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn.ForeColor = System.Drawing.Color.White;
            this.tsbZoomIn.Image = Properties.Resources.video_player_plus_14;
            this.tsbZoomIn.Name = "tsbZoomIn";
            this.tsbZoomIn.Tag = "ZoomIn";
            this.tsbZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbLeftUp
            // 
            resources.ApplyResources(this.tsbLeftUp, "tsbLeftUp");
            this.tsbLeftUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeftUp.ForeColor = System.Drawing.Color.White;
            this.tsbLeftUp.Image = Properties.Resources.video_player_ptz_nw_14;
            this.tsbLeftUp.Name = "tsbLeftUp";
            this.tsbLeftUp.Tag = "LeftUp";
            this.tsbLeftUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbLeftUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbUp
            // 
            resources.ApplyResources(this.tsbUp, "tsbUp");
            this.tsbUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUp.ForeColor = System.Drawing.Color.White;
            this.tsbUp.Image = Properties.Resources.video_player_ptz_n_14;
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Tag = "Up";
            this.tsbUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbRightUp
            // 
            resources.ApplyResources(this.tsbRightUp, "tsbRightUp");
            this.tsbRightUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRightUp.ForeColor = System.Drawing.Color.White;
            this.tsbRightUp.Image = Properties.Resources.video_player_ptz_ne_14;
            this.tsbRightUp.Name = "tsbRightUp";
            this.tsbRightUp.Tag = "RightUp";
            this.tsbRightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbRightUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbLeft
            // 
            resources.ApplyResources(this.tsbLeft, "tsbLeft");
            this.tsbLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeft.ForeColor = System.Drawing.Color.White;
            this.tsbLeft.Image = Properties.Resources.video_player_ptz_w_14;
            this.tsbLeft.Name = "tsbLeft";
            this.tsbLeft.Tag = "Left";
            this.tsbLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tslMove
            // 
            resources.ApplyResources(this.tslMove, "tslMove");
            this.tslMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslMove.ForeColor = System.Drawing.Color.White;
            this.tslMove.Name = "tslMove";
            // 
            // tsbRight
            // 
            resources.ApplyResources(this.tsbRight, "tsbRight");
            this.tsbRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRight.ForeColor = System.Drawing.Color.White;
            this.tsbRight.Image = Properties.Resources.video_player_ptz_e_14;
            this.tsbRight.Name = "tsbRight";
            this.tsbRight.Tag = "Right";
            this.tsbRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbLeftDown
            // 
            resources.ApplyResources(this.tsbLeftDown, "tsbLeftDown");
            this.tsbLeftDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeftDown.ForeColor = System.Drawing.Color.White;
            this.tsbLeftDown.Image = Properties.Resources.video_player_ptz_sw_14;
            this.tsbLeftDown.Name = "tsbLeftDown";
            this.tsbLeftDown.Tag = "LeftDown";
            this.tsbLeftDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbLeftDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbDown
            // 
            resources.ApplyResources(this.tsbDown, "tsbDown");
            this.tsbDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDown.ForeColor = System.Drawing.Color.White;
            this.tsbDown.Image = Properties.Resources.video_player_ptz_s_14;
            this.tsbDown.Name = "tsbDown";
            this.tsbDown.Tag = "Down";
            this.tsbDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // tsbRightDown
            // 
            resources.ApplyResources(this.tsbRightDown, "tsbRightDown");
            this.tsbRightDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRightDown.ForeColor = System.Drawing.Color.White;
            this.tsbRightDown.Image = Properties.Resources.video_player_ptz_se_14;
            this.tsbRightDown.Name = "tsbRightDown";
            this.tsbRightDown.Tag = "RightDown";
            this.tsbRightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.tsbRightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // PanTiltZoomControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pbMin);
            this.Controls.Add(this.pbMax);
            this.Controls.Add(this.ptzTrackbarControl);
            this.Controls.Add(this.tsPanTiltZoom);
            this.Controls.Add(this.PnlPtzcontroller);
            this.Name = "PanTiltZoomControl";
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            this.tsPanTiltZoom.ResumeLayout(false);
            this.tsPanTiltZoom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomToolStrip tsPanTiltZoom;
        private System.Windows.Forms.ToolStripButton tsbIrisClose;
        private System.Windows.Forms.ToolStripButton tsbIrisOpen;
        private System.Windows.Forms.ToolStripButton tsbFocusFar;
        private System.Windows.Forms.ToolStripButton tsbFocusNear;
        private System.Windows.Forms.ToolStripButton tsbZoomOut;
        private System.Windows.Forms.ToolStripButton tsbZoomIn;
        private System.Windows.Forms.ToolStripButton tsbLeftUp;
        private System.Windows.Forms.ToolStripButton tsbUp;
        private System.Windows.Forms.ToolStripButton tsbRightUp;
        private System.Windows.Forms.ToolStripButton tsbLeft;
        private System.Windows.Forms.ToolStripButton tsbRight;
        private System.Windows.Forms.ToolStripButton tsbLeftDown;
        private System.Windows.Forms.ToolStripButton tsbDown;
        private System.Windows.Forms.ToolStripButton tsbRightDown;
        private System.Windows.Forms.ToolStripLabel tslIris;
        private System.Windows.Forms.ToolStripLabel tslFocus;
        private System.Windows.Forms.ToolStripLabel tslZoom;
        private System.Windows.Forms.ToolStripLabel tslMove;
        private PtzTrackbarControl ptzTrackbarControl;
        private System.Windows.Forms.Panel PnlPtzcontroller;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbMin;
    }
}
