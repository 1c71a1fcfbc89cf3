/*
 * Turns toolbar presses into pan, tilt, zoom, focus and iris commands on the HAL for the player's
 * video, and stops motion on release. InitPanTiltZoomControl must run before any button or speed
 * setter is used, because they dereference _hal and _player. All fourteen buttons share one
 * MouseDown handler that switches on the button's Tag string, and one MouseUp handler that calls
 * PtzStop. The trackbar's value is copied into speed and diagSpeed, which the next press reads,
 * and the plus and minus picture boxes step the trackbar by one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal;


namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    public partial class PanTiltZoomControl : UserControl
    {
        /// <summary>
        /// Starts at 4 to match the trackbar's initial Value of 4.
        /// </summary>
        private int speed = 4;
        /// <summary>
        /// Speed passed to Ptz for diagonal moves; every shown assignment sets it to the same value
        /// as speed.
        /// </summary>
        private int diagSpeed = 4;

        private HalFacade _hal;
        private VideoPlayer _player;
        private readonly ToolTip ptzTrackbarToolTip;
        /// <summary>
        /// pbMax_Click uses only this array's length of 8.
        /// </summary>
        private readonly int[] _dynaColorPtzSpeedRange;

        public PanTiltZoomControl()
        {
            InitializeComponent();
            // The renderer takes the strip's designer back color, read before the line below
            // overwrites it.
            tsPanTiltZoom.Renderer = new CustomToolStripRenderer(tsPanTiltZoom.BackColor);
            ptzTrackbarToolTip = new ToolTip();
            // The chained assignment copies this control's BackColor into the panel's back and
            // fore colors, the strip and the trackbar, so they blend with the control.
            PnlPtzcontroller.BackColor = PnlPtzcontroller.ForeColor = tsPanTiltZoom.BackColor = ptzTrackbarControl.BackColor = BackColor;
            ptzTrackbarControl.BorderStyle = BorderStyle.None;
            _dynaColorPtzSpeedRange = new[] { 11, 19, 29, 39, 51, 69, 79, 89 };
        }

        #region Utilities functions.

        /// <summary>
        /// Stores the HAL and player used by every command and setter, then applies the localized
        /// tooltips.
        /// </summary>
        internal void InitPanTiltZoomControl(HalFacade hal, VideoPlayer player)
        {
            _hal = hal;
            _player = player;
            RefreshCurrentUICulture();
        }

        /// <summary>
        /// Pan-Tilt zoom control functionality.
        /// </summary>
        private void btnLeftDown_MouseDown(object sender, MouseEventArgs e)
        {
            // The Tag strings come from the designer, e.g. "ZoomIn" calls PtzZoomIn with the
            // current speed; an unmatched tag sends nothing.
            switch (((ToolStripButton)sender).Tag.ToString())
            {
                case "IrisOpen":
                    _hal.PtzIrisEnlarge(_player.Video, speed);
                    break;

                case "IrisClose":
                    _hal.PtzIrisShrink(_player.Video, speed);
                    break;

                case "FocusNear":
                    _hal.PtzFocusNear(_player.Video, speed);
                    break;

                case "FocusFar":
                    _hal.PtzFocusFar(_player.Video, speed);
                    break;

                case "ZoomIn":
                    _hal.PtzZoomIn(_player.Video, speed);
                    break;

                case "ZoomOut":
                    _hal.PtzZoomOut(_player.Video, speed);
                    break;

                // Diagonals use the combined Ptz call with signed pan and tilt and zero zoom; with
                // diagSpeed 4, LeftUp sends (-4, 4, 0) and RightDown sends (4, -4, 0).
                case "LeftUp":
                    _hal.Ptz(_player.Video, -diagSpeed, diagSpeed, 0);
                    break;

                case "Up":
                    _hal.PtzTiltUp(_player.Video, speed);
                    break;

                case "RightUp":
                    _hal.Ptz(_player.Video, speed, speed, 0);
                    break;

                case "Left":
                    _hal.PtzPanLeft(_player.Video, speed);
                    break;

                case "Right":
                    _hal.PtzPanRight(_player.Video, speed);
                    break;

                case "LeftDown":
                    _hal.Ptz(_player.Video, -diagSpeed, -diagSpeed, 0);
                    break;

                case "Down":
                    _hal.PtzTiltDown(_player.Video, speed);
                    break;

                case "RightDown":
                    _hal.Ptz(_player.Video, diagSpeed, -diagSpeed, 0);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Any button release sends one stop, whatever the press started.
        /// </summary>
        private void btnDown_MouseUp(object sender, MouseEventArgs e)
        {
            _hal.PtzStop(_player.Video);
        }

        #endregion Utilities functions.

        /// <summary>
        /// Re-reads each button's tooltip from the localized strings; call again after the UI
        /// culture changes.
        /// </summary>
        internal void RefreshCurrentUICulture()
        {
            tsbIrisClose.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzIrisClose);
            tsbIrisOpen.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzIrisOpen);
            tsbFocusFar.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzFocusFar);
            tsbFocusNear.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzFocusNear);
            tsbZoomIn.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzZoomIn);
            tsbZoomOut.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzZoomOut);
            tsbLeft.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzLeft);
            tsbLeftDown.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzLeftDown);
            tsbLeftUp.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzLeftUp);
            tsbRight.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzRight);
            tsbRightDown.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzRightDown);
            tsbRightUp.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzRightUp);
            tsbUp.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzUp);
            tsbDown.ToolTipText = Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzDown);
        }

        #region PTZ TrackBar control.

        private void ptzTrackbarControl_ValueChanged(object sender, EventArgs e)
        {
            // At Value 5, both speeds become 5 and the tooltip reads the localized speed label,
            // then " : 5".
            speed = diagSpeed = ptzTrackbarControl.Value;
            ptzTrackbarToolTip.SetToolTip(ptzTrackbarControl, string.Format("{0} : {1}", Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzSpeed), speed));
        }

        private void pbMin_MouseHover(object sender, EventArgs e)
        {
            ptzTrackbarToolTip.SetToolTip(pbMin, Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzSpeedMin));
        }

        private void pbMax_MouseHover(object sender, EventArgs e)
        {
            ptzTrackbarToolTip.SetToolTip(pbMax, Localized_Strings.CoordinatorText.GetText(Localized_Strings.TextId.PtzSpeedMax));
        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            // Steps down by one; the trackbar's ValueChanged then updates both speeds and the
            // tooltip.
            ptzTrackbarControl.Value -= 1;
        }

        private void pbMax_Click(object sender, EventArgs e)
        {
            // The array has 8 entries, so the check is Value < 7; at 7 or above the plus button
            // does nothing.
            if (ptzTrackbarControl.Value < _dynaColorPtzSpeedRange.Count() - 1)
            {
                ptzTrackbarControl.Value += 1;
            }
        }

        public int PTZMinSpeed
        {
            set
            {
                // Each setter ignores its value while the player has no video.
                if (_player.Video == null) return;

                ptzTrackbarControl.Minimum = value;
            }
        }

        public int PTZMaxSpeed
        {
            set
            {
                if (_player.Video == null) return;

                // The prefix increment sets Maximum one above the given value, e.g. 10 gives
                // Maximum 11.
                ptzTrackbarControl.Maximum = ++value;
            }
        }

        public int PTZSpeedDefault
        {
            set
            {
                if (_player.Video == null) return;

                // Sets the trackbar and both speeds together, so the next press uses the new
                // value.
                ptzTrackbarControl.Value = speed = diagSpeed = value;
            }
        }

        #endregion PTZ TrackBar control.
    }
}
