/*
 * Handles pan, tilt and zoom requests and the playback controls for this driver's cameras. Ptz
 * turns the signs of pan and tilt into a direction through CalculatePtz. Live video on a
 * PTZ-enabled camera is moved by its PtzController; all other video gets a digital zoom window,
 * kept as DigitalZoomTop, Bottom, Left and Right on the camera data and clamped and copied to the
 * display control by AssignDigitalZoomValues. The playback methods share each camera's CameraData,
 * which holds the display control and a timeline. PlaybackSeek builds and positions the timeline,
 * PlaybackPlay connects the display to it, and pause, resume, rewind, fast-forward and frame-step
 * change its markers and rate, then record a new VideoState. Local file playback drives the
 * display control directly, with no timeline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AxXVWDISPLAYLib;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        #region CameraControl
        /// <summary>
        /// Does nothing while the camera's video is closed. The direction is handled first and zoom
        /// second, so one call can both move and zoom. The mechanical controller is used only when
        /// the video is live and camera.PtzEnabled is true. Recorded video, or live video on a
        /// camera without PTZ, moves the digital window instead. The last SDK status stored in err
        /// is passed to GuardSDKFailureStatus at the end.
        /// </summary>
        public override void Ptz(Video video, int pan, int tilt, int zoom)
        {
            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);
            if (cameraData.Video.State == VideoState.Closed)
            {
                return;
            }

            Tvn40Enums.PtzMode ptzMode = Tvn40Enums.PtzMode.Stop;
            // The SDK speed setters take short values, so each int speed is narrowed here.
            short panS = (short) pan;
            short tiltS = (short) tilt;
            short zoomS = (short) zoom;
            Int32 err = 0;
            // Only the signs of pan and tilt decide the mode; the zoom argument does not affect
            // it.
            CalculatePtz(pan, tilt, zoom, out ptzMode);
            // Stop has no case, so a call with pan and tilt both zero goes straight to the zoom
            // step below.
            switch (ptzMode)
            {
                #region directions
                case Tvn40Enums.PtzMode.Up:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            // The tilt speed is set before the move starts so that Up uses it.
                            cameraData.PtzController.SetTiltSpeed(tiltS);
                            err = cameraData.PtzController.Up();
                        }
                        else
                        {
                            DigitalZoomUp(cameraData, tiltS);
                        }
                    }
                    else
                    {
                        // Recorded video always uses the digital window, whether or not the camera
                        // has PTZ.
                        DigitalZoomUp(cameraData, tiltS);
                    }
                    break;
                case Tvn40Enums.PtzMode.Down:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetTiltSpeed(tiltS);
                            err = cameraData.PtzController.Down();
                        }
                        else
                        {
                            DigitalZoomDown(cameraData, tiltS);
                        }
                    }
                    else
                    {
                        DigitalZoomDown(cameraData, tiltS);
                    }
                    
                    break;
                case Tvn40Enums.PtzMode.Left:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetPanSpeed(panS);
                            err = cameraData.PtzController.Left();
                        }
                        else
                        {
                            DigitalZoomLeft(cameraData, panS);
                        }
                    }
                    else
                    {
                        DigitalZoomLeft(cameraData, panS);
                    }
                    break;
                case Tvn40Enums.PtzMode.Right:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetPanSpeed(panS);
                            err = cameraData.PtzController.Right();
                        }
                        else
                        {
                            DigitalZoomRight(cameraData, panS);
                        }
                    }
                    else
                    {
                        DigitalZoomRight(cameraData, panS);
                    }
                    break;
                case Tvn40Enums.PtzMode.UpLeft:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetTiltSpeed(tiltS);
                            cameraData.PtzController.SetPanSpeed(panS);
                            err = cameraData.PtzController.UpLeft();
                        }
                        else
                        {
                            // Live video without PTZ uses the combined DigitalZoomUpLeft, which
                            // does not move at all if either the top or the left edge is already
                            // at 0.
                            DigitalZoomUpLeft(cameraData, panS);
                        }
                    }
                    else
                    {
                        // For recorded video the diagonal is made of two single-axis moves, so one
                        // axis can still move when the other edge is at its bound.
                        DigitalZoomUp(cameraData, tiltS);
                        DigitalZoomLeft(cameraData, panS);
                    }
                    break;
                case Tvn40Enums.PtzMode.UpRight:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetTiltSpeed(tiltS);
                            cameraData.PtzController.SetPanSpeed(panS);
                            err = cameraData.PtzController.UpRight();
                        }
                        else
                        {
                            // Live video without PTZ uses the combined diagonal here, so a bound
                            // on either edge stops the whole move.
                            DigitalZoomUpRight(cameraData, tiltS);
                        }
                    }
                    else
                    {
                        // Recorded video again moves the window as two separate steps, one
                        // vertical and one horizontal.
                        DigitalZoomUp(cameraData, tiltS);
                        DigitalZoomRight(cameraData, panS);
                    }
                    break;
                case Tvn40Enums.PtzMode.DownLeft:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetTiltSpeed(tiltS);
                            cameraData.PtzController.SetPanSpeed(panS);
                            err = cameraData.PtzController.DownLeft();
                        }
                        else
                        {
                            DigitalZoomDownLeft(cameraData, tiltS);
                        }
                    }
                    else
                    {
                        DigitalZoomDown(cameraData, tiltS);
                        DigitalZoomLeft(cameraData, panS);
                    }
                    break;
                case Tvn40Enums.PtzMode.DownRight:
                    if (cameraData.Video.IsLive == true)
                    {
                        if (camera.PtzEnabled)
                        {
                            cameraData.PtzController.SetTiltSpeed(tiltS);
                            cameraData.PtzController.SetPanSpeed(panS);
                            err = cameraData.PtzController.DownRight();
                        }
                        else
                        {
                            DigitalZoomDownRight(cameraData, tiltS);
                        }
                    }
                    else
                    {
                        DigitalZoomDown(cameraData, tiltS);
                        DigitalZoomRight(cameraData, panS);
                    }
                    break;
                #endregion
            }

           
            //Zoom
            if (zoom < 0)
            {
                // A negative zoom means zoom out. The digital branches negate zoomS so that
                // DigitalZoomOut receives a positive step. Example: zoom -30 gives 30, which
                // DigitalZoomOut reduces to 3.
                if (cameraData.Video.IsLive == true)
                {
                    if (camera.PtzEnabled)
                    {
                        cameraData.PtzController.SetZoomSpeed(zoomS);
                        err = cameraData.PtzController.ZoomOut();
                    }
                    else
                    {
                        DigitalZoomOut(cameraData, -zoomS);
                    }
                }
                else
                {
                    DigitalZoomOut(cameraData, -zoomS);
                }
            }
            else if (zoom > 0)
            {
                if (cameraData.Video.IsLive == true)
                {
                    if (camera.PtzEnabled)
                    {
                        cameraData.PtzController.SetZoomSpeed(zoomS);
                        err = cameraData.PtzController.ZoomIn();
                    }
                    else
                    {
                        // Live digital zoom-in passes 1 and recorded video passes zoomS, but
                        // DigitalZoomIn replaces the step with 4 in every case, so each call zooms
                        // in by the same amount.
                        DigitalZoomIn(cameraData, 1);
                    }
                }
                else
                {
                    DigitalZoomIn(cameraData, zoomS);
                }
            }
            // Receives the status of the last controller call made above, or 0 if only digital
            // moves ran.
            GuardSDKFailureStatus(err);
        }

        /// <summary>
        /// This method anaylse the pan, tilt and zoom and 
        /// set the corresponeding PtzMode value
        /// </summary>
        /// <param name="pan"></param>
        /// <param name="tilt"></param>
        /// <param name="zoom"></param>
        /// <param name="ptzMode"></param>
        private void CalculatePtz(float pan, float tilt, float zoom, out Tvn40Enums.PtzMode ptzMode)
        {
            // The mode stays Stop when pan and tilt are both zero. Pure single-axis moves are
            // tested first, then the four diagonals. Positive tilt means up and positive pan means
            // right. Example: pan 0 and tilt -5 give Down; pan -3 and tilt 2 give UpLeft.
            ptzMode = Tvn40Enums.PtzMode.Stop;
            if (pan == 0 && tilt > 0)
            {
                ptzMode = Tvn40Enums.PtzMode.Up;
            }
            else if (pan == 0 && tilt < 0)
            {
                ptzMode = Tvn40Enums.PtzMode.Down;
            }
            else if (tilt == 0 && pan < 0)
            {
                ptzMode = Tvn40Enums.PtzMode.Left;
            }
            else if (tilt == 0 && pan > 0)
            {
                ptzMode = Tvn40Enums.PtzMode.Right;
            }
            else if (pan > 0 && tilt > 0)
            {
                ptzMode = Tvn40Enums.PtzMode.UpRight;
            }
            else if (pan > 0 && tilt < 0)
            {
                ptzMode = Tvn40Enums.PtzMode.DownRight;
            }
            else if (pan < 0 && tilt > 0)
            {
                ptzMode = Tvn40Enums.PtzMode.UpLeft;
            }
            else if (pan < 0 && tilt < 0)
            {
                ptzMode = Tvn40Enums.PtzMode.DownLeft;
            }

        }

        /// <summary>
        /// Moves the digital window up by lowering top and bottom together, so its height is kept.
        /// The speed argument is replaced by a fixed step of 4. Example: top 10 and bottom 60
        /// become 6 and 56. There is no move once top is exactly 0.
        /// </summary>
        private void DigitalZoomUp(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomTop==0)
            {
                return;
            }
            cd.DigitalZoomTop = cd.DigitalZoomTop - speed;
            cd.DigitalZoomBottom = cd.DigitalZoomBottom - speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Moves the window up and left by 4 on all four edges. There is no move if either the top
        /// or the left edge is already at 0.
        /// </summary>
        private void DigitalZoomUpLeft(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomTop == 0)
            {
                return;
            }
            if (cd.DigitalZoomLeft ==0)
            {
                return;
            }
            cd.DigitalZoomTop = cd.DigitalZoomTop - speed;
            cd.DigitalZoomBottom = cd.DigitalZoomBottom - speed;
            cd.DigitalZoomLeft = cd.DigitalZoomLeft -speed;
            cd.DigitalZoomRight = cd.DigitalZoomRight - speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Top and bottom drop by 4 while left and right rise by 4. There is no move once top is 0
        /// or right equals LowBandwidthPortShift, the upper bound used by EnsureDigitalZoomInRange.
        /// </summary>
        private void DigitalZoomUpRight(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomTop == 0)
            {
                return;
            }
            if (cd.DigitalZoomRight ==LowBandwidthPortShift)
            {
                return;
            }

            cd.DigitalZoomTop = cd.DigitalZoomTop - speed;
            cd.DigitalZoomBottom = cd.DigitalZoomBottom - speed;
            cd.DigitalZoomLeft = cd.DigitalZoomLeft + speed;
            cd.DigitalZoomRight = cd.DigitalZoomRight + speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Moves down and left by 4. It is blocked when bottom is at LowBandwidthPortShift or left
        /// is at 0.
        /// </summary>
        private void DigitalZoomDownLeft(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomBottom == LowBandwidthPortShift)
            {
                return;
            }
            if (cd.DigitalZoomLeft == 0)
            {
                return;
            }

            cd.DigitalZoomTop = cd.DigitalZoomTop + speed;
            cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed;
            cd.DigitalZoomLeft = cd.DigitalZoomLeft - speed;
            cd.DigitalZoomRight = cd.DigitalZoomRight - speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Moves down and right by 4. It is blocked when bottom or right has reached
        /// LowBandwidthPortShift.
        /// </summary>
        private void DigitalZoomDownRight(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomBottom == LowBandwidthPortShift)
            {
                return;
            }
            if (cd.DigitalZoomRight == LowBandwidthPortShift)
            {
                return;
            }
            cd.DigitalZoomTop = cd.DigitalZoomTop + speed;
            cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed;
            cd.DigitalZoomLeft = cd.DigitalZoomLeft + speed;
            cd.DigitalZoomRight = cd.DigitalZoomRight + speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Raises top and bottom by 4 together, keeping the height. It stops once bottom equals
        /// LowBandwidthPortShift.
        /// </summary>
        private void DigitalZoomDown(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomBottom == LowBandwidthPortShift)
            {
                return;
            }
            cd.DigitalZoomTop = cd.DigitalZoomTop + speed;
            cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Lowers left and right by 4 together, keeping the width. It stops once left is 0.
        /// </summary>
        private void DigitalZoomLeft(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomLeft == 0)
            {
                return;
            }
            cd.DigitalZoomLeft = cd.DigitalZoomLeft -speed;
            cd.DigitalZoomRight = cd.DigitalZoomRight - speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Raises left and right by 4 together. It stops once right equals LowBandwidthPortShift.
        /// </summary>
        private void DigitalZoomRight(CameraData cd, int speed)
        {
            speed = 4;
            if (cd.DigitalZoomRight == LowBandwidthPortShift)
            {
                return;
            }
            cd.DigitalZoomLeft = cd.DigitalZoomLeft + speed;
            cd.DigitalZoomRight = cd.DigitalZoomRight + speed;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Shrinks the window by a step of 4 per edge. When one edge sits at a bound, the opposite
        /// edge moves twice as far. When two edges meet at a corner bound, only the other two move.
        /// Example: top 0, left 20, right 80 and bottom 60 become left 24, right 76 and bottom 52,
        /// with top still 0.
        /// </summary>
        private void DigitalZoomIn(CameraData cd, int speed)
        {
            speed = 4;
            // All four edges at LowBandwidthPortShift are treated as nothing left to zoom, and no
            // value changes.
            if (cd.DigitalZoomTop == LowBandwidthPortShift && cd.DigitalZoomLeft == LowBandwidthPortShift && cd.DigitalZoomBottom == LowBandwidthPortShift && cd.DigitalZoomRight == LowBandwidthPortShift)
            {
                return;
            }

            // The corner cases are tested before the single-edge cases. Here bottom and right are
            // pinned, so the window shrinks toward that corner by moving only top and left.
            if (cd.DigitalZoomBottom == LowBandwidthPortShift && cd.DigitalZoomRight == LowBandwidthPortShift)
            {
                cd.DigitalZoomTop += speed;
                cd.DigitalZoomLeft += speed;
            }
            else if (cd.DigitalZoomBottom == LowBandwidthPortShift && cd.DigitalZoomLeft == 0)
            {
                cd.DigitalZoomTop += speed;
                cd.DigitalZoomRight -= speed;
            }
            else if (cd.DigitalZoomTop == 0 && cd.DigitalZoomRight == LowBandwidthPortShift)
            {
                cd.DigitalZoomLeft += speed;
                cd.DigitalZoomBottom -= speed;
            }
            else if (cd.DigitalZoomTop == 0 && cd.DigitalZoomLeft == 0)
            {
                cd.DigitalZoomBottom -= speed;
                cd.DigitalZoomRight -= speed;
            }
            else if (cd.DigitalZoomTop == 0)
            {
                // Top is held at 0, so bottom moves twice the step to shrink the height by as much
                // as the centered case would.
                cd.DigitalZoomRight -= speed;
                cd.DigitalZoomLeft += speed;
                cd.DigitalZoomBottom -= 2 * speed;
            }
            else if (cd.DigitalZoomLeft == 0)
            {
                // Left is held at 0, so right moves twice the step to shrink the width.
                cd.DigitalZoomBottom -= speed;
                cd.DigitalZoomRight -= 2 * speed;
                cd.DigitalZoomTop += speed;
            }
            else if (cd.DigitalZoomRight == 0)
            {
                cd.DigitalZoomLeft += 2 * speed;
                cd.DigitalZoomBottom -= speed;
                cd.DigitalZoomTop += speed;
            }
            else if (cd.DigitalZoomBottom == 0)
            {
                cd.DigitalZoomLeft += speed;
                cd.DigitalZoomRight -= speed;
                cd.DigitalZoomTop += 2 * speed;
            }
            else
            {
                // No edge is at a bound, so each edge moves one step inward. Example: 10, 90, 10,
                // 90 become 14, 86, 14, 86.
                cd.DigitalZoomLeft = cd.DigitalZoomLeft + speed;
                cd.DigitalZoomRight = cd.DigitalZoomRight - speed;
                cd.DigitalZoomTop = cd.DigitalZoomTop + speed;
                cd.DigitalZoomBottom = cd.DigitalZoomBottom - speed;
            }

            // If the step leaves top at LowBandwidthPortShift with right at 0, left and bottom are
            // set to match. The next check does the same for the opposite pair. Either way the
            // result is top and left at LowBandwidthPortShift with bottom and right at 0.
            if (cd.DigitalZoomTop == LowBandwidthPortShift && cd.DigitalZoomRight == 0)
            {
                cd.DigitalZoomLeft = LowBandwidthPortShift;
                cd.DigitalZoomBottom = 0;
            }
            if (cd.DigitalZoomBottom == 0 && cd.DigitalZoomLeft == LowBandwidthPortShift)
            {
                cd.DigitalZoomTop = LowBandwidthPortShift;
                cd.DigitalZoomRight = 0;
            }
            // In that collapsed state the new values stay in the camera data but are not sent to
            // the display.
            if (cd.DigitalZoomTop == LowBandwidthPortShift && cd.DigitalZoomLeft == LowBandwidthPortShift)
            {
                return;
            }
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Grows the window outward. Unlike the other digital moves, the caller's speed is kept,
        /// but a speed above 10 is divided by ten and rounded away from zero: 15 gives 2 and 25
        /// gives 3, while 10 stays 10. Pinned edges stay put and the opposite edge moves twice as
        /// far.
        /// </summary>
        private void DigitalZoomOut(CameraData cd, int speed)
        {
            if (speed > 10)
            {
                speed = (int)Math.Round(speed / 10f, MidpointRounding.AwayFromZero);
            }
            // The window is already the full view, with top and left at 0 and bottom and right at
            // LowBandwidthPortShift, so there is nothing to grow.
            if (cd.DigitalZoomTop ==0 && cd.DigitalZoomLeft == 0 && cd.DigitalZoomBottom==LowBandwidthPortShift && cd.DigitalZoomRight ==LowBandwidthPortShift)
            {
                return;
            }
            // Top-left corner pinned: only bottom and right move outward.
            if (cd.DigitalZoomTop == 0 && cd.DigitalZoomLeft ==0)
            {
                cd.DigitalZoomBottom += speed;
                cd.DigitalZoomRight += speed;
            }
            else if (cd.DigitalZoomTop == 0 && cd.DigitalZoomRight == LowBandwidthPortShift)
            {
                cd.DigitalZoomLeft -= speed;
                cd.DigitalZoomBottom += speed;
            }
            else if (cd.DigitalZoomLeft == 0 && cd.DigitalZoomBottom == LowBandwidthPortShift)
            {
                cd.DigitalZoomTop -= speed;
                cd.DigitalZoomRight += speed;
            }
            else if (cd.DigitalZoomRight == LowBandwidthPortShift && cd.DigitalZoomBottom == LowBandwidthPortShift)
            {
                cd.DigitalZoomTop -= speed;
                cd.DigitalZoomLeft -= speed;
            }
            else if (cd.DigitalZoomLeft == 0)
            {
                // Left is held at 0, so right moves twice the step to widen the window as much as
                // the centered case would.
                cd.DigitalZoomTop = cd.DigitalZoomTop - speed;
                cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed;
                cd.DigitalZoomRight = cd.DigitalZoomRight + (speed * 2);
            }
            else if (cd.DigitalZoomTop == 0)
            {
                cd.DigitalZoomLeft = cd.DigitalZoomLeft - speed;
                cd.DigitalZoomRight = cd.DigitalZoomRight + speed;
                // Top is held at 0, so bottom takes the doubled step.
                cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed * 2;
            }
            else if (cd.DigitalZoomRight == 0)
            {
                cd.DigitalZoomLeft = cd.DigitalZoomLeft - (speed * 2);
                cd.DigitalZoomTop = cd.DigitalZoomTop - speed;
                cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed;
            }
            else if (cd.DigitalZoomBottom == 0)
            {
                cd.DigitalZoomLeft = cd.DigitalZoomLeft - speed;
                cd.DigitalZoomTop = cd.DigitalZoomTop - (speed * 2);
                cd.DigitalZoomRight = cd.DigitalZoomRight + speed;
            }
            else
            {
                // No edge is at a bound, so every edge moves one step outward.
                cd.DigitalZoomTop = cd.DigitalZoomTop - speed;
                cd.DigitalZoomLeft = cd.DigitalZoomLeft - speed;
                cd.DigitalZoomRight = cd.DigitalZoomRight + speed;
                cd.DigitalZoomBottom = cd.DigitalZoomBottom + speed;
            }

            // Reaching full height snaps the width to full too, and the next check does the
            // reverse, so either one completes the full view.
            if (cd.DigitalZoomTop == 0 && cd.DigitalZoomBottom == LowBandwidthPortShift)
            {
                cd.DigitalZoomRight = LowBandwidthPortShift;
                cd.DigitalZoomLeft = 0;
            }
            if (cd.DigitalZoomRight == LowBandwidthPortShift && cd.DigitalZoomLeft == 0)
            {
                cd.DigitalZoomTop = 0;
                cd.DigitalZoomBottom = LowBandwidthPortShift;
            }

            // Any edge that passed its bound by part of a step is clamped inside
            // AssignDigitalZoomValues.
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Clamps each edge on its own to the range 0 to LowBandwidthPortShift; no edge is compared
        /// with another.
        /// </summary>
        private void EnsureDigitalZoomInRange(CameraData cd)
        {
            if (cd.DigitalZoomTop < 0)
            {
                cd.DigitalZoomTop = 0;
            }
            if (cd.DigitalZoomTop > LowBandwidthPortShift)
            {
                cd.DigitalZoomTop = LowBandwidthPortShift;
            }

            if (cd.DigitalZoomBottom < 0)
            {
                cd.DigitalZoomBottom = 0;
            }
            if (cd.DigitalZoomBottom > LowBandwidthPortShift)
            {
                cd.DigitalZoomBottom = LowBandwidthPortShift;
            }

            if (cd.DigitalZoomLeft < 0)
            {
                cd.DigitalZoomLeft = 0;
            }
            if (cd.DigitalZoomLeft > LowBandwidthPortShift)
            {
                cd.DigitalZoomLeft = LowBandwidthPortShift;
            }

            if (cd.DigitalZoomRight < 0)
            {
                cd.DigitalZoomRight = 0;
            }
            if (cd.DigitalZoomRight > LowBandwidthPortShift)
            {
                cd.DigitalZoomRight = LowBandwidthPortShift;
            }
        }

        /// <summary>
        /// Clamps the window first and then copies all four edges to the display control's zoom
        /// properties. Every digital move and ResetDigitalZoom end here, so values sent through
        /// this method are always clamped.
        /// </summary>
        public void AssignDigitalZoomValues(Tvn40Driver.CameraData cd)
        {
            EnsureDigitalZoomInRange(cd);

            cd.VisiowaveDisplay.ZoomTop = cd.DigitalZoomTop;
            cd.VisiowaveDisplay.ZoomBottom = cd.DigitalZoomBottom;
            cd.VisiowaveDisplay.ZoomRight = cd.DigitalZoomRight;
            cd.VisiowaveDisplay.ZoomLeft = cd.DigitalZoomLeft;
        }
        #endregion

        /// <summary>
        /// The body is empty, so no status code, zero or not, changes the outcome of a Ptz call.
        /// </summary>
        static void GuardSDKFailureStatus(int status)
        {
            // Do not show or try to catch this PTZ exception.  It has been demonstrated
            // that the ptz will actually move when the PTZ exception is thrown.
        }

        

        /// <summary>
        /// Registers new camera data for a local file, keyed by its camera, with a tag loaded from
        /// the file path. No display is created here; PlaybackPlay creates one on the first play.
        /// </summary>
        public override void PlaybackLocalFileOpen(Video videoFile)
        {
            CameraData cameraData = new CameraData();
            VideoFileTag tag = new VideoFileTag();
            tag.LoadFromFile(videoFile.LocalFilePlayback.Filepath);
            cameraData.Tag = tag;
            cameraData.Driver = this;
            cameraData.Video = videoFile;
            cameraData.Camera = videoFile.Camera;
            this._cameraData.Add(cameraData.Camera, cameraData);
        }
        /// <summary>
        /// Counts every playback state except PlaybackPaused as playing back. The two frame-step
        /// states are also counted by IsPaused, so the two checks can both be true.
        /// </summary>
        public override bool IsPlayingBack(Video video)
        {
            switch (video.State)
            {
                case VideoState.PlaybackFastForwarding:
                case VideoState.PlaybackFramePrevious:
                case VideoState.PlaybackFrameNext:
                case VideoState.PlaybackPlaying:
                case VideoState.PlaybackRewinding:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Local files seek by the seconds elapsed since the file start and ignore times outside
        /// the file's range. For stream video, live viewing is stopped and any running playback is
        /// torn down. A new timeline is built if needed, once the connection manager accepts. A
        /// seek past the end of the recording switches back to live.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }

            if (cd.Video != null)
            {
                cd.Video = video;
            }
            if (video.IsLocalFilePlayback)
            {
                if (time < video.LocalFilePlayback.StartTime)
                {
                    return;
                }
                if (time > video.LocalFilePlayback.EndTime)
                {
                    return;
                }
                // Example: a seek 2 minutes 30 seconds after the file's start time gives 150
                // seconds.
                TimeSpan ts = time.Subtract(video.LocalFilePlayback.StartTime);
                cd.VisiowaveDisplay.SeekTime((float)ts.TotalSeconds);
                return;
            }
            // If we were watching "live alt-stream" video and we play seek back, 
            // we need to stop live, destroy the altstream timeline and recreate and 
            // play the (probably) full stream timeline
            if (IsLive(video))
            {
                LiveVideoStopSilent(video);
                // Leaving live also resets the digital window to the full view, 0 to 100 on both
                // axes.
                ResetDigitalZoom(cd);
            }
            if (IsPlayingBack(video))
            {
                // A running playback is disconnected and its timeline cleared before the rebuild
                // test below.
                cd.VisiowaveDisplay.Disconnect();
                if (cd.Timeline != null)
                {
                    cd.Timeline.Clear();
                }
            }

            // A new timeline is built when there is none, when it has no sources, or when its
            // stored stream choice (alternate stream or bandwidth) differs from the video's. A
            // stream switch therefore does not reuse the old sources.
            if (cd.Timeline == null ||
                cd.Timeline.GetNumberOfSources() == 0 ||
                cd.UseAlternateStream != video.IsAlternateStream ||
               
                cd.UseHighBandwidth != video.IsBandwidthHigh)
            {
                CancelEventArgs args = new CancelEventArgs();
                FireVideoOpening(video, ConnectionType.Playback, args);
                // If the connection is refused, the view returns to live and the seek is reported
                // as failed.
                if (args.Cancel)
                {
                    LiveVideoShow(video);
                    FireCommandVideoFailed(video, Command.PlaybackSeek, "Cannot seek because the connection was refused by connection manager");
                    return;
                }
                // Create a new timeline.Timeline property will be initialized when it is needed later.
                cd.CreateNewTimeline();
                // Populate timeline with initial playback URI list from VMS host
                PopulateTimeline(cd, time, video.IsAlternateStream, video.IsBandwidthHigh);
                // remember which stream the timeline uses
                cd.UseAlternateStream = video.IsAlternateStream;
                cd.UseHighBandwidth = video.IsBandwidthHigh;
            }

            string focus = Tvn40DriverUtilities.ToStringUtc(time); // The time you want to seek to.
            string min = cd.Timeline.GetMinStart(); // Ignore, this will be the start of your video. (currently returns
            // an incorrect start time.  Returns a timestamp of January 1, 1970.
            string max = cd.Timeline.GetMaxEnd(); // Timestamp at the end of your video where you want the timeline to stop 
            // playback.
            DateTime maxEnd = Tvn40DriverUtilities.FromUtcTime(max);
            // A seek past the end of the recorded range drops playback and shows live. A maxEnd of
            // DateTime.MinValue skips this check.
            if (time > maxEnd && maxEnd != DateTime.MinValue)
            {
                if (cd.VisiowaveDisplay != null)
                {
                    cd.VisiowaveDisplay.Disconnect();
                }
                if (cd.Timeline != null)
                {
                    cd.Timeline.Clear();
                }
                LiveVideoShow(video);
                return;
            }

            cd.Timeline.Zoom(0);
            // Zoom level for the timeline (advanced).  This sets the right and left markers.
            // Between these values, the timeline will playback video.  When the timeline gets
            // to the end, it will loop (how we implemented "double playback" is that we set
            // the markers outside of the playback so that it loops through until the user presses
            // stop.
            cd.Timeline.SetRightMarker(max);
            // The left marker is the seek point and the right marker is the timeline end, so
            // playback runs from the requested time up to the last recorded moment.
            cd.Timeline.SetLeftMarker(focus);

            // A positive return from Seek is treated as failure. The completed event below still
            // fires after the failure event.
            if (cd.Timeline.Seek(focus) > 0)
            {
                string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                FireCommandVideoFailed(video, Command.PlaybackSeek, message);
            }
            
            FireCommandVideoCompleted(video, Command.PlaybackSeek);
            if (cd.VisiowaveDisplay != null)
            {
                cd.VisiowaveDisplay.RefreshDisplay(false);
            }
        }
       
        /// <summary>
        /// Sets the full view, 0 to 100 on each axis, and pushes it through
        /// AssignDigitalZoomValues, which clamps it to LowBandwidthPortShift.
        /// </summary>
        private void ResetDigitalZoom(CameraData cd)
        {
            cd.DigitalZoomTop = 0;
            cd.DigitalZoomBottom = 100;
            cd.DigitalZoomLeft = 0;
            cd.DigitalZoomRight = 100;
            AssignDigitalZoomValues(cd);
        }

        /// <summary>
        /// Local files resume on the display at rate -1, the rate PlaybackPlay uses for normal
        /// local playback. Stream playback plays the timeline at a rate of 1/1. Live stream video
        /// returns with no state change and no event.
        /// </summary>
        public override void PlaybackResume(Video video)
        {
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }

            if (video.IsLocalFilePlayback)
            {
                cd.VisiowaveDisplay.Resume();
                cd.VisiowaveDisplay.SetPlayBackRate(-1);
            }
            else
            {
                if (IsLive(video))
                {
                    return;
                }
                cd.Timeline.Play(1);
                cd.Timeline.SetPlayRate(1, 1);
                
            }
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackResume);
        }

        /// <summary>
        /// play means play from current playback position.  This is not the same as
        /// live mode.
        /// </summary>
        /// <param name="video"></param>
        public override void PlaybackPlay(Video video)
        {
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }

            if (cd.Video != null)
            {
                cd.Video = video;
            }
            if (video.IsLocalFilePlayback)
            {
                
                // On the first play of a local file, the display control is created and pointed at
                // the file.
                if (cd.VisiowaveDisplay == null)
                {
                    CreateVideoDisplay(video);
                    cd.VideoUrl = string.Format("file://{0}", video.LocalFilePlayback.Filepath);
                    cd.VisiowaveDisplay.Playfile(video.LocalFilePlayback.Filepath);
                }
                if (!cd.VideoUrl.EndsWith(video.LocalFilePlayback.Filepath))
                {
                    cd.VisiowaveDisplay.Dispose();
                    cd.VisiowaveDisplay = null;
                    CreateVideoDisplay(video);
                    cd.VideoUrl = string.Format("file://{0}", video.LocalFilePlayback.Filepath);
                    cd.VisiowaveDisplay.Playfile(video.LocalFilePlayback.Filepath);
                }
                cd.VisiowaveDisplay.SetPlayBackRate(-1);
                SetVideoState(video, VideoState.PlaybackPlaying);
                FireCommandVideoCompleted(video, Command.PlaybackPlay);
                return;
            }

            // Stream playback needs a timeline that PlaybackSeek or PlaybackRewind has already
            // built.
            if (cd.Timeline == null)
            {
                FireCommandVideoFailed(video, Command.PlaybackPlay, "Unable to playback video.");
                return;
            }
            // Paused stream video resumes through PlaybackResume instead of reconnecting.
            if (IsPaused(video))
            {
                PlaybackResume(video);
                return;
            }

            ConnectVideo(video, cd);
            // Start playing the video. Timeline automatically sets the rate to "Play Live" if
            // videos are playing live.  Otherwise, we tell it to play at the 1x rate.
            if (cd.Timeline.GetNumberOfSources() > 0)
            {
                cd.Timeline.SetPlayRate(1, 1);
                // A nonzero return from Play throws, leaving the video state as it was.
                if (cd.Timeline.Play(0) != 0)
                {
                    throw new Exception("Exception in sdk for playback!");
                }
                SetVideoState(video, VideoState.PlaybackPlaying);
                FireVideoOpened(video, ConnectionType.Playback);
                FireCommandVideoCompleted(video, Command.PlaybackPlay);
            }
            else
            {
                // A timeline with no sources leaves the video marked live, with no opened or
                // completed event.
                SetVideoState(video, VideoState.Live);
            }
            if (cd.VisiowaveDisplay != null)
            {
                cd.VisiowaveDisplay.RefreshDisplay(true);
            }
        }

        /// <summary>
        /// Gets a port for this camera's video; -1 means none. In that case the timeline is
        /// dropped, live video is shown and the play command is reported failed. Otherwise the
        /// display is pointed at a UDP URL on that port, tunnelled through the device port.
        /// </summary>
        private void ConnectVideo(Video video, CameraData cd)
        {
            int port = this.GetPortForVideo(cd);
            if (port == -1)
            {
                // Toss the timeline - it won't work!
                if (cd.Timeline != null && cd.Timeline.GetNumberOfSources() > 0)
                {
                    cd.Timeline.Clear();
                    cd.Timeline = null;
                }
                LiveVideoShow(video);
                FireCommandVideoFailed(video, Command.PlaybackPlay, CoordinatorText.GetText(TextId.CommonErrorNoVideoSwitchingToLive));
                return;
            }

            // Create player control if we don't already have one
            if (cd.VisiowaveDisplay == null)
            {
                CreateVideoDisplay(video);
            }
            string url = string.Format("udp://{0}:{1}?tunnelport={2}", _device.Address, port, this.Device.Port);
            // An existing connection to a different URL is dropped before the connect step below.
            if (!string.IsNullOrEmpty(cd.VisiowaveDisplay.PlaybackUrl) && url != cd.VisiowaveDisplay.PlaybackUrl)
            {
                cd.VisiowaveDisplay.Disconnect();
            }
            if (!cd.VisiowaveDisplay.IsConnected)
            {
                cd.VisiowaveDisplay.SetURL(url);
                cd.VisiowaveDisplay.Connect();
            }
        }

        /// <summary>
        /// Local files set rate -1 before pausing, as the comment below requires. Stream video
        /// returns early if it is already paused; otherwise the timeline is paused. Both paths then
        /// set PlaybackPaused and fire the completed event.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }
            if (video.IsLocalFilePlayback)
            {
                // Call this first to stop any reverse playback
                // If not called first, calling Pause() resumes playback
                cd.VisiowaveDisplay.SetPlayBackRate(-1);
                cd.VisiowaveDisplay.Pause();
            }
            else
            {
                // Pause method does not stop live video - it stops playback
                if (IsPaused(video) == true)
                {
                    return;
                }
                cd.Timeline.Pause();
                SetVideoState(video, VideoState.PlaybackPaused);
                FireCommandVideoCompleted(video, Command.PlaybackPause);
            }
            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
        }

        /// <summary>
        /// UI List: [-16x, -8x, -4x, -2x, -1x, -1/2x, -1/4x, -1/8x, -1/16x]
        /// </summary>
        /// <param name="video"></param>
        public override void PlaybackRewind(Video video, float speed)
        {
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }
            if (video.IsLocalFilePlayback)
            {
                if (IsPaused(video))
                {
                    PlaybackResume(video);
                }
                cd.VisiowaveDisplay.SetPlayBackRate(speed);
            }
            else
            {
                int num = (int)-speed;
                int den = 1;
                
                // If we were watching "live alt-stream" video and we play back, 
                // we need to stop live, destroy the altstream timeline and recreate and 
                // play the (probably) full stream timeline
                if (IsLive(video))
                {
                    LiveVideoStopSilent(video);
                    cd.CreateNewTimeline();
                    // The new timeline is filled starting 30 seconds before the current local
                    // time.
                    PopulateTimeline(cd, System.DateTime.Now.Subtract(new TimeSpan(0, 0, 30)), video.IsAlternateStream, video.IsBandwidthHigh);

                    cd.Timeline.Seek(cd.Timeline.GetMaxEnd());
                    ConnectVideo(video, cd);

                    cd.Timeline.SetLeftMarker(cd.Timeline.GetMinStart());
                    cd.Timeline.SetRightMarker(cd.Timeline.GetMaxEnd());
                    cd.Timeline.SetPlayRate(num, den);
                    cd.Timeline.Play(0);
                }
                if (IsPaused(video))
                {
                    PlaybackResume(video);
                }
                // Whether or not the video came from live, the markers are reset to the full
                // timeline so the rate applies across all of it.
                cd.Timeline.SetLeftMarker(cd.Timeline.GetMinStart());
                cd.Timeline.SetRightMarker(cd.Timeline.GetMaxEnd());
                cd.Timeline.SetPlayRate(num,den);
            }

            SetVideoState(video, VideoState.PlaybackRewinding);
            FireCommandVideoCompleted(video, Command.PlaybackRewind);
        }

        /// <summary>
        /// [1x, 2x, 4x, 8x, 16x]
        /// </summary>
        /// <param name="video"></param>
        public override void PlaybackFastForward(Video video, float speed)
        {
            // Local files map the speed to a display rate of -1 - speed, so 2 gives -3. For
            // streams the speed is cast to an integer numerator over 1 and the markers span the
            // whole timeline. Live stream video returns with no state change.
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }
            if (video.IsLocalFilePlayback)
            {
                if (IsPaused(video))
                {
                    PlaybackResume(video);
                }
                cd.VisiowaveDisplay.SetPlayBackRate(-1 - speed);
            }
            else
            {
                if (IsLive(video)) { return; }
                if (IsPaused(video))
                {
                    PlaybackResume(video);
                }
                int num = (int)speed;
                int den = 1;
                cd.Timeline.SetLeftMarker(cd.Timeline.GetMinStart());
                cd.Timeline.SetRightMarker(cd.Timeline.GetMaxEnd());
                cd.Timeline.SetPlayRate(num, den);
            }
            SetVideoState(video, VideoState.PlaybackFastForwarding);
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }

        /// <summary>
        /// Pauses the video unless it is already in PlaybackPaused, then steps one frame back.
        /// Local files set display rate 1 unless the state is already PlaybackFramePrevious.
        /// Streams step the timeline at rate -1/1, but only if the video was in playback before the
        /// pause.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            // A playing or paused playback steps (read before the pause below, which a live video gets too).
            bool playback = IsPlayingBack(video) || IsPaused(video);
            if (video.State != VideoState.PlaybackPaused)
            {
                PlaybackPause(video);
            }
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }
            if (video.IsLocalFilePlayback)
            {
                if (video.State != VideoState.PlaybackFramePrevious)
                {
                    cd.VisiowaveDisplay.SetPlayBackRate(1);
                }
                cd.VisiowaveDisplay.Step();
            }
            else
            {
                if (!playback) { return; }
                cd.Timeline.SetLeftMarker(cd.Timeline.GetMinStart());
                cd.Timeline.SetRightMarker(cd.Timeline.GetMaxEnd());
                cd.Timeline.SetPlayRate(-1, 1);
                cd.Timeline.Step();
            }
            // The step state is recorded and then replaced by PlaybackPaused, the state the video
            // is left in.
            SetVideoState(video, VideoState.PlaybackFramePrevious);
            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);
        }

        /// <summary>
        /// Mirrors PlaybackFramePrevious with forward rates: display rate -1 for local files and
        /// timeline rate 1/1 for streams.
        /// </summary>
        public override void PlaybackFrameNext(Video video)
        {
            // Read before the pause below, as in PlaybackFramePrevious, because the pause changes
            // the state.
            bool playback = IsPlayingBack(video) || IsPaused(video);
            if (video.State != VideoState.PlaybackPaused)
            {
                PlaybackPause(video);
            }
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }
            if (video.IsLocalFilePlayback)
            {
                if (video.State != VideoState.PlaybackFrameNext)
                {
                    cd.VisiowaveDisplay.SetPlayBackRate(-1);
                }
                cd.VisiowaveDisplay.Step();
            }
            else
            {
                if (!playback) { return; }
                cd.Timeline.SetLeftMarker(cd.Timeline.GetMinStart());
                cd.Timeline.SetRightMarker(cd.Timeline.GetMaxEnd());
                cd.Timeline.SetPlayRate(1, 1);
                cd.Timeline.Step();
            }
            SetVideoState(video, VideoState.PlaybackFrameNext);
            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);
        }

        #region new
        /// <summary>
        /// Counts the two frame-step states as paused, since the frame-step methods leave the video
        /// stopped after each step.
        /// </summary>
        public bool IsPaused(Video video)
        {
            bool isPaused = false;
            switch (video.State)
            {
                case VideoState.PlaybackPaused:
                case VideoState.PlaybackFramePrevious:
                case VideoState.PlaybackFrameNext:
                    isPaused = true;
                    break;
                default:

                    break;
            }
            return isPaused;
        }

        public override void UpdateVideoFileInfo(VideoFile videoFile)
        {
        }

        #endregion

        #region EVP wrapper

        #region AXDisplay
        private void VisiowaveDisplay_StreamUp(object sender, _IVWDisplayEvents_StreamUpEvent e)
        {
        }

        /// <summary>
        /// The display's Tag carries its camera data. Synth types 2 to 5 are ignored. Type 6 during
        /// playback calls FindNextClip; any other type does nothing.
        /// </summary>
        private void VisiowaveDisplay_StreamDown(object sender, _IVWDisplayEvents_StreamDownEvent e)
        {
            AxVWDisplay visiowaveDisplay = (AxVWDisplay)sender;
            if (visiowaveDisplay.Tag != null)
            {
                CameraData cd = visiowaveDisplay.Tag as CameraData;
                switch (e.lSynthType)
                {
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        break;
                    case 6:
                        if (IsPlayingBack(cd.Video))
                        {
                            FindNextClip(cd);
                        }
                        break;
                }
            }
        }

        #endregion

        #endregion


    }
}
