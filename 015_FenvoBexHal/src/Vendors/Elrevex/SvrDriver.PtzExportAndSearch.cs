/*
 * Drives pan-tilt-zoom commands, connection tests, local recording, video export and recorded-data
 * search for an SVR device through native SvrInterop calls. A PTZ command goes to the native Move
 * call when the camera supports live PTZ. Otherwise it falls back to DigitalZoom on the camera's
 * video, and every command ends by setting ptzAutoResetEvent. Export runs on a BackgroundWorker
 * that starts an RTSP playback stream, polls the frame time every 500 ms to report progress, then
 * stops the stream and finishes the file; only one export may run across all cameras. Search and
 * disk analysis share the _searchInProgress flag and receive results through native callbacks that
 * file each event record into per-channel lists by category, retrying once through the events
 * search when the device reports an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Data.SqlClient;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDriver : DeviceDriver, IDisposable
    {
        #region Private Methods for PTZ command

        /// <summary>
        /// Runs one PTZ request passed as an object and cast to PtzParameter. With live PTZ support
        /// it sends signed speeds to Move, and the command decides which axis is negated: left,
        /// down, out, far and enlarge are negated. Without it, but with a Video present, pan, tilt
        /// and zoom go to DigitalZoom and stop goes to PtzStopDigital. Focus and iris have no
        /// digital path.
        /// </summary>
        private void ProcessPtzOperation(object parameter)
        {
            // The try/finally sets ptzAutoResetEvent on every path, including when a failed Move
            // throws, so whatever waits on it is always released.
            try
            {
                PtzParameter ptzParameter = parameter as PtzParameter;
                Camera camera = ptzParameter.Camera;
                bool isDigitalPtz = true;
                CameraData cameraData = GetCameraData(camera);
                // Commands not listed here fall through the switch and do nothing.
                switch (ptzParameter.PtzCommand)
                {
                    case PtzCommand.PtzStart:
                        // PtzStart sends all three speeds unchanged in one Move call, so the
                        // caller's signs alone decide the direction of each axis.
                        if (SupportsLivePtz(camera))
                        {
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, ptzParameter.PanSpeed, ptzParameter.TiltSpeed, ptzParameter.ZoomSpeed,
                                                   0, 0, -1, 0, 5, ref isDigitalPtz);
                            // A negative native result counts as failure; the exception leaves the
                            // method after the finally block runs and reaches its caller.
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            // The digital path moves one axis only. The larger absolute speed wins
                            // and a tie goes to tilt: pan -3, tilt 2 gives PanLeft; pan 2, tilt 2
                            // gives TiltUp; pan 0, tilt 0 gives TiltDown.
                            if (Math.Abs(ptzParameter.PanSpeed) > Math.Abs(ptzParameter.TiltSpeed))
                            {
                                if (ptzParameter.PanSpeed > 0)
                                {
                                    DigitalZoom(camera, ptzParameter.PanSpeed, PtzCommand.PanRight);
                                }
                                else
                                {
                                    DigitalZoom(camera, ptzParameter.PanSpeed, PtzCommand.PanLeft);
                                }
                            }
                            else
                            {
                                if (ptzParameter.TiltSpeed > 0)
                                {
                                    DigitalZoom(camera, ptzParameter.TiltSpeed, PtzCommand.TiltUp);
                                }
                                else
                                {
                                    DigitalZoom(camera, ptzParameter.TiltSpeed, PtzCommand.TiltDown);
                                }
                            }
                        }
                        break;
                    case PtzCommand.FocusFar:
                        if (SupportsLivePtz(camera))
                        {
                            // Focus far sends the negated FocusSpeed in the focus slot with pan,
                            // tilt and zoom zero; FocusSpeed 4 is sent as -4.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, 0, -1 * ptzParameter.FocusSpeed, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                // Focus failures are reported through FireException instead of
                                // being thrown, so for both focus commands the method returns
                                // normally.
                                FireException(new Exception("Failed to execute Ptz Command"));
                            }
                        }
                        else
                        {
                            // Without live PTZ support focus is refused with a reported exception,
                            // even when video is streaming.
                            FireException(new Exception("Camera doesn't support Digital Ptz Focus Far operation"));
                        }
                        break;
                    case PtzCommand.FocusNear:
                        if (SupportsLivePtz(camera))
                        {
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, 0, ptzParameter.FocusSpeed, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                FireException(new Exception("Failed to execute Ptz Command"));
                            }
                        }
                        else
                        {
                            FireException(new Exception("Camera doesn't support Digital Ptz Focus Near operation"));
                        }
                        break;
                    case PtzCommand.IrisEnlarge:
                        if (SupportsLivePtz(camera))
                        {
                            // Iris enlarge sends the negated IrisSpeed in the iris slot, with
                            // every other axis zero.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, 0, 0, -1 * ptzParameter.IrisSpeed, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else
                        {
                            FireException(new Exception("Camera doesn't support Digital Ptz Iris Enlarge operation"));
                        }

                        break;
                    case PtzCommand.IrisShrink:
                        if (SupportsLivePtz(camera))
                        {
                            // Iris shrink sends IrisSpeed as given; only the sign separates it
                            // from enlarge.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, 0, 0, ptzParameter.IrisSpeed, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else
                        {
                            FireException(new Exception("Camera doesn't support Digital Ptz Iris Shrink operation"));
                        }
                        break;
                    case PtzCommand.PanLeft:
                        if (SupportsLivePtz(camera))
                        {
                            // Only PanSpeed is negated; TiltSpeed and ZoomSpeed pass unchanged, so
                            // any nonzero tilt or zoom in the parameter moves together with the
                            // pan.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, -1 * ptzParameter.PanSpeed, ptzParameter.TiltSpeed, ptzParameter.ZoomSpeed,
                                                   0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            // DigitalZoom receives the raw PanSpeed; the direction comes from the
                            // command argument, not from the sign.
                            DigitalZoom(camera, ptzParameter.PanSpeed, PtzCommand.PanLeft);
                        }
                        break;
                    case PtzCommand.PanRight:
                        if (SupportsLivePtz(camera))
                        {
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, ptzParameter.PanSpeed, ptzParameter.TiltSpeed, ptzParameter.ZoomSpeed,
                                                    0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            DigitalZoom(camera, ptzParameter.PanSpeed, PtzCommand.PanRight);
                        }
                        break;
                    case PtzCommand.TiltDown:
                        if (SupportsLivePtz(camera))
                        {
                            // TiltDown negates only TiltSpeed; pan and zoom are sent as given.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, ptzParameter.PanSpeed, -1 * ptzParameter.TiltSpeed, ptzParameter.ZoomSpeed,
                                                   0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            DigitalZoom(camera, ptzParameter.TiltSpeed, PtzCommand.TiltDown);
                        }
                        break;
                    case PtzCommand.TiltUp:
                        if (SupportsLivePtz(camera))
                        {
                            // TiltUp, like PanRight, passes all three speeds unchanged.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, ptzParameter.PanSpeed, ptzParameter.TiltSpeed, ptzParameter.ZoomSpeed,
                                                 0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            DigitalZoom(camera, ptzParameter.TiltSpeed, PtzCommand.TiltUp);
                        }
                        break;
                    case PtzCommand.ZoomIn:
                        if (SupportsLivePtz(camera))
                        {
                            // Zoom commands zero pan and tilt, unlike the pan and tilt cases,
                            // which carry all three speeds.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, ptzParameter.ZoomSpeed,
                                                   0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            DigitalZoom(camera, ptzParameter.ZoomSpeed, PtzCommand.ZoomIn);
                        }
                        break;
                    case PtzCommand.ZoomOut:
                        if (SupportsLivePtz(camera))
                        {
                            // ZoomOut negates ZoomSpeed; ZoomSpeed 3 is sent as -3.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, -1 * ptzParameter.ZoomSpeed,
                                                  0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            DigitalZoom(camera, ptzParameter.ZoomSpeed, PtzCommand.ZoomOut);
                        }
                        break;
                    case PtzCommand.PtzStop:
                        if (SupportsLivePtz(camera))
                        {
                            // Stop sends zero on every axis; the digital path has its own stop
                            // call.
                            int rslt = SvrInterop.Move(_connectionPointer, cameraData.ChannelId, 0, 0, 0, 0, 0, -1, 0, 5, ref isDigitalPtz);
                            if (rslt < 0)
                            {
                                throw new Exception("Failed to execute Ptz Command");
                            }
                        }
                        else if (IsVideoStreaming(camera))
                        {
                            PtzStopDigital(camera);
                        }
                        break;
                }
            }
            finally
            {
                ptzAutoResetEvent.Set();
            }
            
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Asks the native layer whether the channel has PTZ; a result of 0 means yes, and the
        /// answer is also stored in cameraData.IsPtzCamera.
        /// </summary>
        private bool IsPtzSupported(CameraData cameraData)
        {
            int rslt = SvrInterop.IsPTZSupportedOnCamera(_connectionPointer, cameraData.ChannelId, null, false);
            cameraData.IsPtzCamera = (rslt == 0);
            return cameraData.IsPtzCamera;
        }

        /// <summary>
        /// True only when camera data exists, has a Video, and that Video is live.
        /// </summary>
        private bool IsLiveVideoStreaming(Camera camera)
        {
            CameraData cameraData = GetCameraData(camera);
            if (cameraData == null)
            {
                return false;
            }
            if (cameraData.Video == null)
            {
                return false;
            }
            if (cameraData.Video.IsLive)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike IsLiveVideoStreaming, true for any Video object, live or not, so the digital PTZ
        /// path also runs on non-live video.
        /// </summary>
        private bool IsVideoStreaming(Camera camera)
        {
            CameraData cameraData = GetCameraData(camera);
            if (cameraData == null)
            {
                return false;
            }
            if (cameraData.Video == null)
            {
                return false;
            }
            return true;
        }

        private void Svr_PtzCapabilitiesRetrieved(string status, uint size)
        {

        }

        #endregion

        #region Test Connection/Credentials Methods

        /// <summary>
        /// Credentials are tested by the connection test itself, since Connect is given the device
        /// user name and password and the callback signals only on an online status.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            return TestConnectionSync();
        }

        /// <summary>
        /// True only when the base check passes, the SDK is present, and the native callback
        /// reports an "Online" status within 5 seconds. The test connection is torn down in the
        /// finally block whatever the outcome.
        /// </summary>
        public override bool TestConnectionSync()
        {
            if (!base.TestConnectionSync())
            {
                return false;
            }

            if (!ValidateSdkIsInstalled())
            {
                return false;
            }

            // The callback delegate is created once and kept in a field, so the object handed to
            // native code stays referenced by the driver.
            if (this._delegateConnectTested == null)
            {
                this._delegateConnectTested = new SvrInterop.ConnectionStatusCallbackDelegate(this.Svr_ConnectionTested);
            }

            try
            {
                // The instance is created and connected on a background MTA thread while the
                // caller waits only on the event, so the caller waits at most 5 seconds however
                // long Connect takes.
                ThreadStart ts = new ThreadStart(() =>
                    {
                        _connectionPointerForTestConnection = SvrInterop.InitializeLnvrInstance();
                        SvrInterop.Connect(_connectionPointerForTestConnection, this.Device.Address, string.Empty,
                                this.Device.UserName, this.Device.Password, this._delegateConnectTested);
                    });

                Thread mainThread = new Thread(ts);
                mainThread.SetApartmentState(System.Threading.ApartmentState.MTA);
                mainThread.IsBackground = true;
                mainThread.Start();

                //wait for 5 secs to test connection
                _connectionTestAutoResetEvent.Reset();
                // Signalled by Svr_ConnectionTested; a timeout, or statuses without "Online", give
                // false.
                if (_connectionTestAutoResetEvent.WaitOne(5000))
                {
                    return true;
                }

                return false;
            }
            finally
            {
                // Runs on success, failure and timeout alike, and reads the pointer that the
                // connect thread stored.
                DisconnectFromSvr();
            }
        }

        /// <summary>
        /// Only a status containing "Online" releases the waiting test; other statuses are ignored,
        /// and the wait runs until its timeout.
        /// </summary>
        private void Svr_ConnectionTested(string status)
        {
            if (status.Contains("Online"))
            {
                _connectionTestAutoResetEvent.Set();
            }
        }

        /// <summary>
        /// Returns at once when no test connection pointer exists. Otherwise it disconnects on a
        /// background thread and waits at most 1 second. The pointer goes back to IntPtr.Zero on
        /// that thread after Disconnect returns, and exceptions from starting the thread are
        /// swallowed.
        /// </summary>
        private void DisconnectFromSvr()
        {
            try
            {
                if (_connectionPointerForTestConnection == IntPtr.Zero)
                {
                    return;
                }
                ThreadStart ts = new ThreadStart(() =>
                {
                    SvrInterop.Disconnect(_connectionPointerForTestConnection);
                    _connectionPointerForTestConnection = IntPtr.Zero;
                });

                Thread mainThread = new Thread(ts);
                mainThread.IsBackground = true;
                mainThread.Start();
                mainThread.Join(1000);
                return;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Local Recording Methods

        /// <summary>
        /// Requires an active VideoRenderer for the video. The recording start time comes from the
        /// timestamp of the frame being shown, not the wall clock, and the state moves to
        /// RecordingLocally before the completion event is raised.
        /// </summary>
        public override void LocalRecordingStart(Video video, string filepath)
        {
            CameraData cd = GetCameraData(video);

            if (cd.VideoRenderer == null)
            {
                throw new Exception("Video isn't streaming");
            }

            if (!cd.VideoRenderer.RecordingStart(filepath))
            {
                throw new Exception("SVR returned an error");
            }

            // The start time is only recorded after the renderer accepts the file path; a refusal
            // throws before any state changes.
            video.LocalFileRecording.StartTime = cd.VideoTimeOfCurrentFrame;
            this.SetVideoState(video, VideoState.RecordingLocally);
            FireCommandVideoCompleted(video, Command.LocalRecordingStart);
        }

        /// <summary>
        /// Throws when no local recording exists. Otherwise it stops the renderer and stamps the
        /// end time from the current frame.
        /// </summary>
        public override void LocalRecordingStop(Video video)
        {
            if (video.LocalFileRecording == null)
            {
                throw new Exception("No local recording to stop");
            }
            CameraData cd = GetCameraData(video);
            VideoFile vf = video.LocalFileRecording;
            // Frame rate falls back to 15 when the live rate is 0.
            vf.FrameRate = cd.FpsLive != 0 ? cd.FpsLive : 15;
            cd.VideoRenderer.RecordingStop();
            vf.EndTime = cd.VideoTimeOfCurrentFrame;
            // The footer is written on a separate thread awaited for at most 3 seconds; after that
            // the method goes on, and the footer thread may still be running while the state
            // returns to Live.
            ThreadStart ts = new ThreadStart(() =>
            {
                WriteVideoFileFooter(video, vf);
            });
            Thread t = new Thread(ts);
            t.Start();
            t.Join(3000);

            FireCommandVideoCompleted(video, Command.LocalRecordingStop);
            this.SetVideoState(video, VideoState.Live);
        }

        #endregion

        #region Export Video Methods

        /// <summary>
        /// Exports only the first video of the array. It rejects an empty path and any request
        /// while a camera is exporting. It then fills a new VideoExportData for that camera and
        /// starts VideoExportStatusChecker_DoWork on a BackgroundWorker.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filepath, DateTime videoStartTime, DateTime videoEndTime)
        {
            Video video = videos[0];
            if (string.IsNullOrEmpty(filepath))
            {
                throw new ArgumentNullException("File path is not provided.");
            };
            if (VideoExportsAreInProgress)
            {
                throw new Exception("Can't export video while another video export is in progress");
            }
            CameraData cd = GetCameraData(video);

            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            cd.VideoExportData = new VideoExportData(cd.ChannelId);
            cd.VideoExportData.DeviceType = video.Camera.Device.Type; ;
            cd.VideoExportData.CameraTitle = video.Camera.Title;
            cd.VideoExportData.CameraNumber = video.Camera.Number;
            cd.VideoExportData.VideoFile.StartTime = videoStartTime;
            cd.VideoExportData.VideoFile.EndTime = videoEndTime;
            cd.VideoExportData.VideoFile.Filepath = filepath;
            cd.VideoExportData.StatusChecker = bw;
            bw.DoWork += new DoWorkEventHandler(VideoExportStatusChecker_DoWork);
            bw.RunWorkerAsync(cd);
            // ExportStart is raised as soon as the worker is queued, before the stream starts;
            // success or failure arrives later from the worker.
            FireCommandVideoCompleted(video, Command.ExportStart);
        }

        /// <summary>
        /// Scans every camera's ExportingVideo flag under _exportLock; a single exporting camera
        /// blocks a new export on any camera.
        /// </summary>
        private bool VideoExportsAreInProgress
        {
            get
            {
                lock (_exportLock)
                {
                    foreach (CameraData c in _cameraData.Values)
                    {
                        if (c.ExportingVideo)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Video Export Thread
        /// </summary>
        void VideoExportStatusChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            CameraData cd = (CameraData)e.Argument;
            // Starts the playback stream, replaces the requested start with the first frame time
            // the stream reports, then polls every 500 ms until the exported time reaches the
            // span, the user aborts, or video is lost. After that it stops the stream and finishes
            // or fails the export.
            try
            {
                cd.VideoExportData.UserAborted = false;
                cd.VideoExportData.IsInVideoLoss = false;
                cd.VideoExportData.ExportProgessPercent = 0;
                FireExportProgress(cd.Video, cd.VideoExportData.ExportProgessPercent);
                // The video loss timer stays off during the export; ExportVideoStop turns it back
                // on on both the normal and the failure path.
                _rtpsController.VideoLossTimerEnabled = false;
                ExportVideoStart(cd);
                // ExportVideoStart only returns once the stream's time lies within the requested
                // range, so progress is measured from the first frame actually received.
                DateTime videoStartTime = ExportVideoGetTime(cd);
                cd.VideoExportData.VideoFile.StartTime = videoStartTime;
                DateTime startTime = cd.VideoExportData.VideoFile.StartTime;
                // Span in seconds from that actual start to the requested end; a zero span skips
                // the loop entirely.
                double totalExportTime = (cd.VideoExportData.VideoFile.EndTime - cd.VideoExportData.VideoFile.StartTime).TotalSeconds;
                double exportTime = 0.0;
                while (exportTime < totalExportTime)
                {
                    if (cd.VideoExportData.UserAborted || cd.VideoExportData.IsInVideoLoss)
                    {
                        break;
                    }
                    videoStartTime = ExportVideoGetTime(cd);

                    exportTime = (videoStartTime - startTime).TotalSeconds;
                    // Progress example: with a 600 s span and 150 s exported, (150*100)/600 gives
                    // 25. Reaching 100 leaves the loop without a progress event; the final 100 is
                    // raised after the footer is written.
                    cd.VideoExportData.ExportProgessPercent = (int)((exportTime * 100.0) / totalExportTime);
                    if (cd.VideoExportData.ExportProgessPercent == 100)
                    {
                        break;
                    }
                    FireExportProgress(cd.Video, cd.VideoExportData.ExportProgessPercent);
                    // The 500 ms sleep paces both the progress events and how quickly an abort or
                    // video loss is noticed.
                    Thread.Sleep(500);
                }
                ExportVideoStop(cd);
                // ExportStop on the export renderer returns an elapsed TimeSpan.
                TimeSpan elapsedTime = cd.VideoExportData.VideoRenderer.ExportStop();
                cd.VideoExportData.VideoFile.StartTime.Add(elapsedTime);
                // Recorded frame rate, or 15 when it is 0.
                cd.VideoExportData.VideoFile.FrameRate = cd.FpsRecorded != 0 ? cd.FpsRecorded : 15;
                // A user abort ends with the ExportStop completion and no footer. Video loss
                // becomes an exception, so the catch block reports the export as failed.
                if (cd.VideoExportData.UserAborted)
                {
                    FireCommandVideoCompleted(cd.Video, Command.ExportStop);
                }
                else
                {
                    if (cd.VideoExportData.IsInVideoLoss)
                    {
                        throw new Exception(string.Format("Video export failed from camera {0} at {1}. Lost video",
                        cd.Video.Camera.Title, cd.Video.Camera.Address));
                    }
                    WriteVideoFileFooter(cd.Video, cd.VideoExportData.VideoFile);
                    FireExportProgress(cd.Video, 100);
                    FireCommandVideoCompleted(cd.Video, Command.ExportVideo);
                }
            }
            catch (Exception ex)
            {
                // Stops the stream again, which is a second stop call on the video-loss path.
                // ExportVideoStop reports its own errors through FireException instead of
                // throwing, so the failure event below is still raised.
                ExportVideoStop(cd);
                FireCommandVideoFailed(cd.Video, Command.ExportVideo, ex.Message);
            }
            finally
            {
                // Disposes the export renderer and clears VideoExportData on every path, which
                // lets a new export be set up.
                cd.VideoExportData.VideoRenderer.Dispose();
                cd.VideoExportData = null;
            }
        }

        private void ExportVideoStart(CameraData cd)
        {
            try
            {
                string startTime = ConvertToUtcIso(cd.VideoExportData.VideoFile.StartTime);
                string endTime = ConvertToUtcIso(cd.VideoExportData.VideoFile.EndTime);

                cd.VideoExportData.ExportVideoUri = string.Format("rtsp://{0}/media/{1}/{2}/{3}", _device.Address, startTime, endTime, cd.ChannelId);
                _rtpsController.Export(cd);
                RotateVideo(cd.VideoExportData.VideoRenderer, cd.Video.Camera.Rotation);
                WaitForExportStreamToStart(cd);
            }
            catch (Exception ex)
            {
                throw new Exception("Could not start video export playback stream.", ex);
            }
        }

        /// <summary>
        /// Rebuilds the URI from the current StartTime and EndTime, stops that stream, closes the
        /// playback camera, and re-enables the video loss timer. Errors are reported, not thrown.
        /// </summary>
        private void ExportVideoStop(CameraData cd)
        {
            try
            {
                string startTime = ConvertToUtcIso(cd.VideoExportData.VideoFile.StartTime);
                string endTime = ConvertToUtcIso(cd.VideoExportData.VideoFile.EndTime);
                cd.VideoExportData.ExportVideoUri = string.Format("rtsp://{0}/media/{1}/{2}/{3}", _device.Address, startTime, endTime, cd.ChannelId);
                _rtpsController.Stop(125, cd.VideoExportData.ExportVideoUri);
                _rtpsController.CameraClose(125);
                _rtpsController.VideoLossTimerEnabled = true;
            }
            catch (Exception ex)
            {
                FireException(new Exception("Could not stop video export playback stream", ex));
            }
        }

        /// <summary>
        /// Only sets UserAborted. The worker sees it at its next poll, within about 500 ms, then
        /// stops the stream and raises ExportStop. It does nothing when the camera isn't exporting.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            Video video = videos[0];
            CameraData cd = GetCameraData(video);
            if (!cd.ExportingVideo)
            {
                return;
            }
            cd.VideoExportData.UserAborted = true;
        }

        /// <summary>
        /// Returns the export stream's current frame time, or DateTime.MinValue when there is no
        /// export data or no frame yet.
        /// </summary>
        private DateTime ExportVideoGetTime(CameraData cd)
        {
            if (cd.VideoExportData == null)
            {
                return DateTime.MinValue;
            }
            cd.VideoExportData.CurrentVideoDateTime = cd.VideoExportData.VideoRenderer.VideoGetTime();
            if (cd.VideoExportData.CurrentVideoDateTime == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            //if video is freezing use a progressive estimated time of the frame
            int speed = 1;
            // The speed multiplier comes from the device capabilities only while fast-forwarding
            // with a chosen speed index; otherwise it stays 1.
            if (cd.Video.State == VideoState.PlaybackFastForwarding && cd.Video.PlaybackSpeedIndex != -1)
            {
                speed *= (int)_device.Capabilities.PlaybackFastForwardSpeeds[cd.Video.PlaybackSpeedIndex];
            }
            // The same frame time as the last call counts as a frozen frame. The time is advanced
            // by the stopwatch time since the last new frame, times the speed. A frame stuck at
            // 10:00:00 for 400 ms at speed 4 returns 10:00:01.6.
            if (cd.VideoExportData.CurrentVideoDateTime == cd.VideoExportData.LastVideoDateTime)
            {
                return cd.VideoExportData.CurrentVideoDateTime.AddMilliseconds(_exportStopwatch.Elapsed.TotalMilliseconds * speed);
            }

            // A new frame time becomes the reference and restarts the stopwatch. The stopwatch is
            // one driver field, not kept per camera.
            cd.VideoExportData.LastVideoDateTime = cd.VideoExportData.CurrentVideoDateTime;
            _exportStopwatch.Reset();
            _exportStopwatch.Start();
            return cd.VideoExportData.LastVideoDateTime;
        }

        /// <summary>
        /// Estimates a byte count from the channel resolution and frame rate, and returns 0 after
        /// logging a warning when any value is missing or unparsable.
        /// </summary>
        public override long ExportVideoEstimatedFileSize(Video video, DateTime startTime, DateTime endTime)
        {
            TimeSpan ts = endTime.Subtract(startTime);
            CameraData cd = GetCameraData(video);
            double speed = 0.0;
            int w = 0, h = 0;

            try
            {
                Hal.Vendors.Elrevex.LnrApi.ChannelVideoSource channelVideoSource = cd.Channel.VideoSource;
                w = int.Parse(channelVideoSource.Resolution.Width.Value);
                h = int.Parse(channelVideoSource.Resolution.Height.Value);
                // With no frame rate given, 33 is used; frameTime then comes from integer
                // division, so 33 gives 1000/33 = 30, and a rate of 0 also gives 30.
                int framerate = channelVideoSource.FrameRate != null ? int.Parse(channelVideoSource.FrameRate.Value) : 33;
                double frameTime = framerate != 0 ? 1000 / framerate : 30;

                // Example: 1920x1080 at 25 fps gives frameTime 40 and speed
                // 1920*1080*16*0.66*40/1024 = 855360; over 60 s the result is floor(60*855360/8) =
                // 6415200.
                speed = w * h * 16 * 0.66 * (frameTime) / 1024;
                double sec = endTime.Subtract(startTime).TotalSeconds;

                return (long)Math.Floor((sec * speed)/8);
            }
            catch (Exception)
            {
                FireLogWarning("Unable to estimate the file size");
                return 0;
            }
        }

        /// <summary>
        /// Polls every 200 ms until the frame time falls between StartTime and EndTime; MinValue,
        /// meaning no frame yet, counts as out of range. After 30 retries, about 6 seconds, it
        /// throws, and ExportVideoStart wraps the exception.
        /// </summary>
        private void WaitForExportStreamToStart(CameraData cd)
        {
            DateTime dt = ExportVideoGetTime(cd);
            int count = 0;
            while (dt < cd.VideoExportData.VideoFile.StartTime || dt > cd.VideoExportData.VideoFile.EndTime)
            {
                Thread.Sleep(200);
                dt = ExportVideoGetTime(cd);
                count++;
                if (count == 30)
                {
                    throw new Exception("Export video didn't start streaming.");
                }
            }
        }
        #endregion

        #region Search Methods

        /// <summary>
        /// Rejects the call when not connected or when a search or disk analysis is running, then
        /// records the request and clears earlier results. A request that includes Other runs the
        /// recorded-data search, and any other request runs the events search. Results arrive later
        /// through the native callbacks.
        /// </summary>
        public override void Search(SearchRequest searchRequest)
        {
            // The corrupted-index retry flag is cleared for every new search, so each search gets
            // one retry.
            _isSearchInitiatedDueToCorruptedIndex = false;
            if (!IsConnected)
            {
                throw new Exception("Connection not established");
            }

            if (_searchInProgress)
            {
                throw new Exception("Search or disk analysis in progress");
            }

            _searchInProgress = true;
            _searchAborted = false;
            _searchRequest = searchRequest;
            _isDiskAnalysis = false;
            ClearSearchResults();
            int n;
            if (_searchRequest.ContainsEvent(SearchRequestType.Other))
            {
                n = this.DoSearchForRecordedData();
            }
            else
            {
                n = this.DoSearchForEventsData();
            }

            // A negative start result clears the search flags before throwing, so a later search
            // isn't blocked.
            if (n < 0)
            {
                ClearSearchFlags();
                throw new Exception("Invalid search parameters");
            }
        }

        /// <summary>
        /// Cancels the native search and marks it aborted at once, raising SearchAborted without
        /// waiting for the native abort status.
        /// </summary>
        public override void SearchAbort()
        {
            SvrInterop.CancelEventsSearch(_connectionPointer);
            _searchAborted = true;
            _searchInProgress = false;
            FireSearchAborted(Device, _searchRequest);
        }

        /// <summary>
        /// Collects camera numbers from the device and from every encoder, keeping duplicates. It
        /// then runs a recorded-data search over all event types from _baseTime to now.
        /// </summary>
        public override void DiskAnalysisRetrieve()
        {
            _isSearchInitiatedDueToCorruptedIndex = false;
            if (!IsConnected)
            {
                throw new Exception("Connection not established");
            }

            if (_searchInProgress)
            {
                throw new Exception("Search or disk analysis already in progress");
            }
            List<int> cameraNumbers = new List<int>();
            foreach (Camera camera in Device.Cameras)
            {
                cameraNumbers.Add(camera.Number);
            }
            foreach (Encoder encoder in this.Device.Encoders)
            {
                foreach (Camera c in encoder.Cameras)
                {
                    cameraNumbers.Add(c.Number);
                }
            }

            if (cameraNumbers.Count == 0)
            {
                throw new Exception("No available cameras on the SVR");
            }
            
            // The flag set here is the one Search checks, so a search and a disk analysis can't
            // run together.
            _searchInProgress = true;
            _isDiskAnalysis = true;
            _searchRequest = null;
            _searchRequest = new SearchRequest();
            _searchRequest.FromDate = _baseTime;
            _searchRequest.ToDate = DateTime.Now;
            _searchRequest.CameraNumbers = cameraNumbers;
            _searchRequest.IncludeEvent(SearchRequestType.All);
            int n = this.DoSearchForRecordedData();
            if (n < 0)
            {
                _searchInProgress = false;
                throw new Exception("Failed to get disk analysis");
            }
        }

        /// <summary>
        /// Cancels and flags the abort but leaves _searchInProgress as it is, unlike SearchAbort.
        /// </summary>
        public override void DiskAnalysisAbort()
        {
            SvrInterop.CancelEventsSearch(_connectionPointer);
            _searchAborted = true;
        }

        #endregion

        #region Search Data Processing Methods

        /// <summary>
        /// Native callback of the events search. A payload containing "Error" is ignored when no
        /// search is running. The first error retries once through the events search with the
        /// corrupted-index flag set, and a second error hands over what was gathered and reports an
        /// exception. Without an error, status 1 hands results to ProcessSearchResults, 2 raises
        /// SearchAborted, and 0 carries one JSON event record.
        /// </summary>
        private void Svr_SearchResultsRetrieved(string jsonEventData, int status)
        {
            bool isError = jsonEventData.Contains("Error");
            if (isError)
            {
                if (!_searchInProgress)
                {
                    return;
                }
                if (_isSearchInitiatedDueToCorruptedIndex)
                {
                    _isSearchInitiatedDueToCorruptedIndex = false;
                    _searchInProgress = false;
                    ProcessSearchResults();
                    FireException(new Exception("Failed to get alarms/events/motion notifications"));
                    return;
                }
                // The flag marks the retry, so ProcessSearchData filters by date and the next
                // error ends the search instead of retrying again.
                _isSearchInitiatedDueToCorruptedIndex = true;
                int n = this.DoSearchForEventsData();
                if (n < 0)
                {
                    ClearSearchFlags();
                    FireException(new Exception("Failed to get alarms/events/motion search results"));
                }
            }
            else if (status == 1)
            {
                this.ProcessSearchResults();
            }
            else if (status == 2)
            {
                FireSearchAborted(Device, _searchRequest);
                ClearSearchFlags();
            }
            else if (status == 0)
            {
                this.ProcessSearchData(jsonEventData);
            }
        }

        /// <summary>
        /// Callback of the recorded-data search. Each payload without "Error" is a segment record
        /// passed to ProcessNormalSearchData, and status 1 then requests the events data, so
        /// recorded results are followed by event results. An error with status 1 clears
        /// _searchInProgress and reports failure; an error with another status is skipped.
        /// </summary>
        private void Svr_SegmentResultsRetrieved(string jsonEventData, uint length, int status)
        {
            bool isError = jsonEventData.Contains("Error");
            if (isError && status == 1)
            {
                _searchInProgress = false;
                FireException(new Exception("Failed to get disk analysis"));
                return;
            }
            if (!isError)
            {
                ProcessNormalSearchData(jsonEventData);
            }
            if (status == 1)
            {
                RequestForAllEventsData();
            }
        }

        /// <summary>
        /// Empties all six result collections before a new search, so results from an earlier
        /// search are never mixed in.
        /// </summary>
        private void ClearSearchResults()
        {
            _motionResults.Clear();
            _alarmResults.Clear();
            _videolossResults.Clear();
            _normalResults.Clear();
            _eventBrightnessResults.Clear();
            _eventTamperingResults.Clear();
        }

        /// <summary>
        /// Deserializes one event record and files it by AlarmType into the collection for its
        /// category when the request asks for that category or All; other types are dropped. Errors
        /// are logged as warnings, so one bad record doesn't reach the native callback.
        /// </summary>
        private void ProcessSearchData(string jsonEventData)
        {
            try
            {
                SvrInterop.EventData eventData = ConfigurationUtil.DeserializeFromJson<SvrInterop.EventData>(jsonEventData);

                // During the corrupted-index retry, records outside FromDate..ToDate are dropped;
                // normal searches keep every record.
                if (_searchRequest != null && _isSearchInitiatedDueToCorruptedIndex)
                {
                    if (eventData.EventTime < _searchRequest.FromDate || eventData.EventTime > _searchRequest.ToDate)
                    {
                        return;
                    }
                }
                switch (eventData.AlarmType)
                {
                    case SvrNotificationType.etMotionDetected:
                    case SvrNotificationType.etMotionRestored:
                    case SvrNotificationType.etCameraMdActivated:
                    case SvrNotificationType.etCameraMdRestored:
                    case SvrNotificationType.etLpsMotionDetected:
                    case SvrNotificationType.etLpsMotionRestored:
                        if (_searchRequest.ContainsEvent(SearchRequestType.Motion) || _searchRequest.ContainsEvent(SearchRequestType.All))
                        {
                            ProcessMotionSearchData(eventData);
                        }
                        break;
                    case SvrNotificationType.etVideoSignalLost:
                    case SvrNotificationType.etVideoSignalRestored:
                        if (_searchRequest.ContainsEvent(SearchRequestType.VideoLoss) || _searchRequest.ContainsEvent(SearchRequestType.All))
                        {
                            ProcessVideolossSearchData(eventData);
                        }
                        break;
                    case SvrNotificationType.etAlarmSignalLost:
                    case SvrNotificationType.etAlarmSignalRestored:
                    case SvrNotificationType.etDryContactActivated:
                    case SvrNotificationType.etDryContactRestored:
                        if (_searchRequest.ContainsEvent(SearchRequestType.Alarms) || _searchRequest.ContainsEvent(SearchRequestType.All))
                        {
                            ProcessAlarmSearchData(eventData);
                        }
                        break;
                    // Brightness and blind-camera events both answer to the Event request type but
                    // land in separate collections.
                    case SvrNotificationType.etLpsBrightnessChangeDetected:
                    case SvrNotificationType.etLpsBrightnessChangeRestored:
                        if (_searchRequest.ContainsEvent(SearchRequestType.Event) || _searchRequest.ContainsEvent(SearchRequestType.All))
                        {
                            ProcessEventBrightnessSearchData(eventData);
                        }
                        break;
                    case SvrNotificationType.etLpsBlindCameraDetected:
                    case SvrNotificationType.etLpsBlindCameraRestored:
                        if (_searchRequest.ContainsEvent(SearchRequestType.Event) || _searchRequest.ContainsEvent(SearchRequestType.All))
                        {
                            ProcessEventTamperingSearchData(eventData);
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                FireLogWarning(string.Format("Error while processing search data ({0})", ex.Message));
            }
        }

        /// <summary>
        /// Appends to the channel's list under a lock on the dictionary, creating the list with the
        /// first event for that channel; events keep their arrival order.
        /// </summary>
        private void ProcessMotionSearchData(SvrInterop.EventData eventData)
        {
            lock (_motionResults)
            {
                if (_motionResults.ContainsKey(eventData.ChannelId))
                {
                    _motionResults[eventData.ChannelId].Add(eventData);
                }
                else
                {
                    List<SvrInterop.EventData> eventList = new List<SvrInterop.EventData>();
                    eventList.Add(eventData);
                    _motionResults.Add(eventData.ChannelId, eventList);
                }
            }
        }

        /// <summary>
        /// Same per-channel append as the motion list, for brightness events.
        /// </summary>
        private void ProcessEventBrightnessSearchData(SvrInterop.EventData eventData)
        {
            lock (_eventBrightnessResults)
            {
                if (_eventBrightnessResults.ContainsKey(eventData.ChannelId))
                {
                    _eventBrightnessResults[eventData.ChannelId].Add(eventData);
                }
                else
                {
                    List<SvrInterop.EventData> eventList = new List<SvrInterop.EventData>();
                    eventList.Add(eventData);
                    _eventBrightnessResults.Add(eventData.ChannelId, eventList);
                }
            }
        }

        /// <summary>
        /// Same per-channel append, for blind-camera events.
        /// </summary>
        private void ProcessEventTamperingSearchData(SvrInterop.EventData eventData)
        {
            lock (_eventTamperingResults)
            {
                if (_eventTamperingResults.ContainsKey(eventData.ChannelId))
                {
                    _eventTamperingResults[eventData.ChannelId].Add(eventData);
                }
                else
                {
                    List<SvrInterop.EventData> eventList = new List<SvrInterop.EventData>();
                    eventList.Add(eventData);
                    _eventTamperingResults.Add(eventData.ChannelId, eventList);
                }
            }
        }

        /// <summary>
        /// Same per-channel append, for video signal lost and restored events.
        /// </summary>
        private void ProcessVideolossSearchData(SvrInterop.EventData eventData)
        {
            lock (_videolossResults)
            {
                if (_videolossResults.ContainsKey(eventData.ChannelId))
                {
                    _videolossResults[eventData.ChannelId].Add(eventData);
                }
                else
                {
                    List<SvrInterop.EventData> eventList = new List<SvrInterop.EventData>();
                    eventList.Add(eventData);
                    _videolossResults.Add(eventData.ChannelId, eventList);
                }
            }
        }

        /// <summary>
        /// Same per-channel append, for alarm signal and dry-contact events.
        /// </summary>
        private void ProcessAlarmSearchData(SvrInterop.EventData eventData)
        {
            lock (_alarmResults)
            {
                if (_alarmResults.ContainsKey(eventData.ChannelId))
                {
                    _alarmResults[eventData.ChannelId].Add(eventData);
                }
                else
                {
                    List<SvrInterop.EventData> eventList = new List<SvrInterop.EventData>();
                    eventList.Add(eventData);
                    _alarmResults.Add(eventData.ChannelId, eventList);
                }
            }
        }
        #endregion
    }
}
