/*
 * Keeps a per-camera CameraData record for the SVR recorder and drives its cameras: live view,
 * pause and resume of recorded playback over RTSP, video-loss display, camera deletion, event
 * conditions and PTZ. InitializeCameraData rebuilds the shared _cameraData dictionary from the
 * device and encoder camera lists, and nearly every command then looks up CameraData from a Camera
 * or Video before talking to _rtpsController or SvrInterop. Playback URIs are rebuilt on each
 * pause or resume from the renderer's last queued frame time. Condition helpers read and grow a
 * Channel's Event.Conditions array in place. Slow device calls (camera deletion, PTZ, preset
 * go-to) run on background threads.
 */
using System;
using System.Collections.Generic;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;
using FenvoBex.Hal.Vendors.Elrevex;
using System.IO;
using System.Threading;


namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDriver : DeviceDriver, IDisposable
    {
        #region Methods
        #region Public Methods

        /// <summary>
        /// Rebuilds _cameraData from the configured cameras while reusing existing CameraData
        /// objects where channel and address still match. Afterwards Device.Cameras and every
        /// encoder's Cameras list are empty, so the cameras remain reachable only as _cameraData
        /// keys.
        /// </summary>
        private void InitializeCameraData()
        {
            // Copies the current CameraData values before the dictionary is cleared, so
            // CreateCameraDataForConfiguredCamera can find and reuse them.
            var tmpCameraData = new List<CameraData>();
            foreach (var cameraData in _cameraData.Values)
            {
                tmpCameraData.Add(cameraData);
            }
            _cameraData.Clear();

            // Direct cameras are registered first, then the cameras under each encoder. Both feed
            // the same dictionary, so one Camera object listed twice makes the second call throw.
            foreach (var camera in Device.Cameras)
            {
                CreateCameraDataForConfiguredCamera(camera, tmpCameraData);
            }

            foreach (var encoder in Device.Encoders)
            {
                foreach (var camera in encoder.Cameras)
                {
                    CreateCameraDataForConfiguredCamera(camera, tmpCameraData);
                }
            }

            // Clearing happens only after both loops have finished, because the loops enumerate
            // these same lists.
            Device.Cameras.Clear();
            tmpCameraData.Clear();
            foreach (var encoder in Device.Encoders) { encoder.Cameras.Clear(); }
        }

        /// <summary>
        /// This function serves as a quick lookup for CameraData, since we only
        /// carry around Camera when we issue EVP commands.  Performance is key.
        /// All our HAL camera settings commands like zoom only pass in Camera and not CameraData.
        /// </summary>
        /// <param name="camera"></param>
        private void CreateCameraDataForConfiguredCamera(Camera camera, List<CameraData> tmpCameraData)
        {
            // A Channel already attached as the settings object is preferred. Otherwise the
            // Settings string is parsed, and a camera with no resolvable channel is skipped
            // without an entry.
            var channel = camera.SettingsObject as LnrApi.Channel;
            if (channel == null) { channel = GetChannelFromSettings(camera.Settings); }
            if (channel == null) { return; }

            CameraData cameraData = null;
            foreach (var tmpCameraDataItem in tmpCameraData)
            {
                if (tmpCameraDataItem.ChannelId == channel.ID
                    && tmpCameraDataItem.Camera.Address == camera.Address)
                {
                    cameraData = tmpCameraDataItem;
                }
            }

            // No previous record matched, so a fresh one bound to this driver is created.
            if (cameraData == null)
            {
                cameraData = new CameraData(this);
            }

            // Channel, channel ID, camera and codec are overwritten even on a reused record, so it
            // always reflects the current configuration.
            cameraData.Channel = channel;
            cameraData.ChannelId = channel.ID;
            cameraData.Camera = camera;
            cameraData.VideoCodec = camera.Type;

            // The three ROI parsers fill the record from the channel's conditions before it is
            // stored.
            ParseRoiMotionDetection(channel, cameraData);
            ParseRoiBrightnessChange(channel, cameraData);
            ParseRoiCameraTampering(channel, cameraData);

            // A camera may be registered only once per rebuild. A duplicate throws and ends the
            // whole InitializeCameraData pass.
            if (_cameraData.ContainsKey(camera))
            {
                throw new Exception(string.Format("SVR CameraData ({0}) already contains camera ({1})", Device.Title, camera.Title));
            }

            _cameraData.Add(camera, cameraData);
        }

        /// <summary>
        /// Turns a camera's Settings string into a Channel. Empty input gives null. Input starting
        /// with the CameraDriverSettings root goes to GetChannelFrom50Settings. Anything else is
        /// XML-deserialized as a full Channel.
        /// </summary>
        private LnrApi.Channel GetChannelFromSettings(string settings)
        {
            if (string.IsNullOrEmpty(settings)) { return null; }

            // This branch is outside the try below, so an XML or number-format exception from
            // GetChannelFrom50Settings reaches the caller instead of becoming null.
            if (settings.StartsWith("<CameraDriverSettings>")) { return GetChannelFrom50Settings(settings); }

            using (var stringReader = new StringReader(settings))
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(LnrApi.Channel));
                try
                {
                    // DTD processing is prohibited and no resolver is set, so the reader neither
                    // expands DTDs nor fetches external resources while deserializing.
                    var readerSettings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
                    using (var xmlReader = System.Xml.XmlReader.Create(stringReader, readerSettings))
                    {
                        return serializer.Deserialize(xmlReader) as LnrApi.Channel;
                    }
                }
                catch
                {
                    // Any deserialization failure, including XML that is not a Channel, is treated
                    // as "no channel", and the camera is then skipped.
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads only the first ChannelId element anywhere in the document and returns a Channel
        /// with just its ID set. A missing element gives null.
        /// </summary>
        private LnrApi.Channel GetChannelFrom50Settings(string settings)
        {
            var doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(settings);

            var channelIdNodes = doc.GetElementsByTagName("ChannelId");
            if (channelIdNodes.Count == 0) { return null; }

            // For example, <ChannelId>7</ChannelId> yields a Channel with ID 7. Non-numeric text
            // throws from Convert.ToInt32.
            var channelId = Convert.ToInt32(channelIdNodes[0].InnerText);

            return new LnrApi.Channel() { ID = channelId };
        }

        /// <summary>
        /// Pauses the stream
        /// <para>Uses RtspController to execute stream pause.</para>
        /// </summary>
        /// <param name="cameraData">Camera Data: Instance containing Channel Id</param>
        public void StreamPause(CameraData cameraData)
        {
            // Failures are reported through FireException and never thrown to the caller.
            try
            {
                LogDebugString("Requesting streaming source to pause");
                // Rebuilds StreamUri first, so the pause request names a range starting at the
                // frame currently queued for display.
                UpdateCameraData(cameraData, true);
                _rtpsController.PauseSender(cameraData.ChannelId, cameraData.StreamUri);
            }
            catch (Exception ex)
            {
                FireException(new Exception(string.Format("Error pausing channel {0} (URI: {1})", cameraData.ChannelId, cameraData.StreamUri), ex));
            }
        }

        /// <summary>
        /// Resumes the stream
        /// <para>Uses RtspController to execute stream resume.  Will be called on unpause.</para>
        /// </summary>
        /// <param name="cameraData">Camera Data: Instance containing Channel Id</param>
        public void StreamResume(CameraData cameraData)
        {
            try
            {
                LogDebugString("Requesting streaming source to resume");
                // The URI is rebuilt before resuming, so playback continues from the last queued
                // frame up to now.
                UpdateCameraData(cameraData, false);
                // While stepping frame by frame, speed is capped at normal. For example, 4.0
                // becomes 1.0 and 0.5 stays 0.5.
                if (cameraData.Video.State == VideoState.PlaybackFrameNext)
                  cameraData.Speed = cameraData.Speed > 1.0f ? 1.0f : cameraData.Speed;                
                _rtpsController.ResumeSender(cameraData.ChannelId, cameraData.StreamUri, cameraData.Speed, cameraData.Video.IsLive);
            }
            catch (Exception ex)
            {
                LogDebugString("###################Error resuming channel ");
                FireException(new Exception(string.Format("Error resuming channel {0} (URI: {1})", cameraData.ChannelId, cameraData.StreamUri), ex));
            }
        }

        /// <summary>
        /// Sets SeekTime from the renderer's last queued frame and builds a playback URI from that
        /// time to the present. isPaused only changes the log text.
        /// </summary>
        private void UpdateCameraData(CameraData cameraData, bool isPaused)
        {
            // VideoRenderer must already exist (LiveVideoShow creates it). Otherwise this line
            // throws, and the callers' catch blocks report the error.
            cameraData.SeekTime = cameraData.VideoRenderer.LastQueuedFrameGetTime();
            
            string resumed = isPaused ? "####PAUSED" : "######RESUMED";
            string dateString = "#####TIMESTAMP ";
            string begin, end, uri;
            
            DateTime time = cameraData.SeekTime.ToLocalTime();
            LogDebugString(string.Format(resumed + dateString + time.ToString()));
                                    
            begin = ConvertToUtcIso(cameraData.SeekTime);
            end = ConvertToUtcIso(DateTime.Now); // We must always send an End Time
            
            uri = string.Format("rtsp://{0}/media/{1}/{2}/{3}", _device.Address, begin, end, cameraData.ChannelId);
            cameraData.StreamUri = uri;
        }     

        /// <summary>
        /// Returns the smallest positive integer not yet used as a condition ID, as a string. IDs
        /// 3, 1, 2 sort to 1, 2, 3 and give "4". IDs 1, 3 give "2". No conditions give "1". Each
        /// existing ID must parse as an int, or int.Parse throws.
        /// </summary>
        private string NextAvailableConditionId(LnrApi.Channel channel)
        {
            if (channel.Event == null) { return "1"; }
            if (channel.Event.Conditions == null) { return "1"; }
            if (channel.Event.Conditions.Condition == null) { return "1"; }

            var conditionIds = new List<int>();
            foreach (var condition in channel.Event.Conditions.Condition)
            {
                conditionIds.Add(int.Parse(condition.ID));
            }
            conditionIds.Sort();

            // Walks the sorted IDs against the counter 1, 2, 3, and so on. The first mismatch is
            // the gap returned.
            int i = 1;
            foreach (var conditionId in conditionIds)
            {
                if (conditionId != i) { return i.ToString(); }
                i++;
            }

            return i.ToString();
        }

        #region Conditions

        /****************************/
        /*   COMMON EVENT METHODS   */
        /****************************/
        #region Common

        public LnrApi.ConditionType EventConditionCameraMotionDetectionGet(LnrApi.Channel channel)
        {
            // The first condition whose ProcessorId equals the motion-detection processor counts
            // as the camera's motion condition.
            return EventConditionGetByProcessorId(channel, ProcessorIdCameraMotionDetection);
        }
        /// <summary>
        /// Get-or-create. An existing motion condition is returned unchanged, so repeated calls add
        /// nothing.
        /// </summary>
        public LnrApi.ConditionType EventConditionCameraMotionDetectionCreate(LnrApi.Channel channel)
        {
            var conditionType = EventConditionGetByProcessorId(channel, ProcessorIdCameraMotionDetection);
            if(conditionType != null){ return conditionType; }

            conditionType = EventConditionCreate(channel, ProcessorIdCameraMotionDetection);
            conditionType.ProcessorId.Value = ProcessorIdCameraMotionDetection;

            return conditionType;
        }

        /// <summary>
        /// Returns null rather than an empty list, both when the channel has no conditions and when
        /// none belong to the digital-input processor.
        /// </summary>
        public List<LnrApi.ConditionType> EventConditionCameraDigitalInputsGet(LnrApi.Channel channel)
        {
            if (channel.Event == null) { return null; }
            if (channel.Event.Conditions == null) { return null; }
            if (channel.Event.Conditions.Condition == null) { return null; }

            var conditionTypes = new List<ConditionType>();
            foreach(var condition in channel.Event.Conditions.Condition)
            {
                if(condition.ProcessorId != null &&
                    condition.ProcessorId.Value == ProcessorIdCameraDigitalInputs)
                {
                    conditionTypes.Add(condition);
                }
            }
            return conditionTypes.Count == 0 ? null : conditionTypes;
        }
        /// <summary>
        /// Finds the digital-input condition for one input. The input number is matched against
        /// IVServerId, which is where EventConditionCameraDigitalInputCreate stores it.
        /// </summary>
        public LnrApi.ConditionType EventConditionCameraDigitalInputGet(LnrApi.Channel channel, string inputNumber)
        {
            if (channel.Event == null) { return null; }
            if (channel.Event.Conditions == null) { return null; }
            if (channel.Event.Conditions.Condition == null) { return null; }

            foreach (var condition in channel.Event.Conditions.Condition)
            {
                if (condition.ProcessorId != null && condition.ProcessorId.Value == ProcessorIdCameraDigitalInputs &&
                    condition.IVServerId != null && condition.IVServerId.Value == inputNumber)
                {
                    return condition;
                }
            }

            return null;
        }
        /// <summary>
        /// Get-or-create for one input. A new condition has its IVServerId changed from the default
        /// "0" to the input number.
        /// </summary>
        public LnrApi.ConditionType EventConditionCameraDigitalInputCreate(LnrApi.Channel channel, string inputNumber)
        {
            var conditionType = EventConditionCameraDigitalInputGet(channel, inputNumber);
            if (conditionType != null) { return conditionType; }

            conditionType = EventConditionCreate(channel, ProcessorIdCameraDigitalInputs);
            conditionType.IVServerId.Value = inputNumber;

            return conditionType;
        }

        public LnrApi.ConditionType EventConditionRoiMotionDetectionGet(LnrApi.Channel channel)
        {
            return EventConditionGetByConditionId(channel, ConditionIdRoiMotionDetection);
        }
        public LnrApi.ConditionType EventConditionRoiBrightnessChangeGet(LnrApi.Channel channel)
        {
            return EventConditionGetByConditionId(channel, ConditionIdRoiBrightnessChange);
        }
        public LnrApi.ConditionType EventConditionRoiCameraTamperingGet(LnrApi.Channel channel)
        {
            return EventConditionGetByConditionId(channel, ConditionIdRoiCameraTampering);
        }
        /// <summary>
        /// Exact string match on condition ID, returning the first hit or null. The ROI getters
        /// rely on fixed IDs set by the ROI create methods.
        /// </summary>
        public LnrApi.ConditionType EventConditionGetByConditionId(LnrApi.Channel channel, string conditionId)
        {
            if (channel.Event == null) { return null; }
            if (channel.Event.Conditions == null) { return null; }
            if (channel.Event.Conditions.Condition == null) { return null; }

            foreach (var condition in channel.Event.Conditions.Condition)
            {
                if (condition.ID == conditionId) { return condition; }
            }

            return null;
        }
        /// <summary>
        /// Conditions with no ProcessorId element are skipped instead of failing.
        /// </summary>
        public LnrApi.ConditionType EventConditionGetByProcessorId(LnrApi.Channel channel, string processorId)
        {
            if (channel.Event == null) { return null; }
            if (channel.Event.Conditions == null) { return null; }
            if (channel.Event.Conditions.Condition == null) { return null; }

            foreach (var condition in channel.Event.Conditions.Condition)
            {
                if (condition.ProcessorId != null && condition.ProcessorId.Value == processorId) { return condition; }
            }

            return null;
        }

        /// <summary>
        /// Unlike the camera motion and digital-input create methods, the ROI create methods do not
        /// check for an existing condition, so each call appends one. The generated ID is then
        /// replaced by the fixed ROI condition ID, which is how the ROI getters find it.
        /// </summary>
        public LnrApi.ConditionType EventConditionRoiMotionDetectionCreate(LnrApi.Channel channel)
        {
            var conditionType = EventConditionCreate(channel, ProcessorIdRoiMotionDetection);

            conditionType.ID = ConditionIdRoiMotionDetection;
            conditionType.Value = RoiValue;

            return conditionType;
        }
        public LnrApi.ConditionType EventConditionRoiBrightnessChangeCreate(LnrApi.Channel channel)
        {
            var conditionType = EventConditionCreate(channel, ProcessorIdRoiBrightnessChange);

            conditionType.ID = ConditionIdRoiBrightnessChange;
            conditionType.Value = RoiValue;

            return conditionType;
        }
        public LnrApi.ConditionType EventConditionRoiCameraTamperingCreate(LnrApi.Channel channel)
        {
            var conditionType = EventConditionCreate(channel, ProcessorIdRoiCameraTampering);

            conditionType.ID = ConditionIdRoiCameraTampering;
            conditionType.Value = RoiValue;

            return conditionType;
        }

        
        /// <summary>
        /// Adds a new condition to the channel in place and returns it for the caller to adjust.
        /// Missing Event and Conditions containers are created first. The Condition array is
        /// replaced by a longer copy rather than changed.
        /// </summary>
        public LnrApi.ConditionType EventConditionCreate(LnrApi.Channel channel, string processorId)
        {
            channel.Event = channel.Event != null ? channel.Event : new ChannelEvent();
            channel.Event.Conditions = channel.Event.Conditions != null ? channel.Event.Conditions : new ChannelEventConditions();
            var conditions = new List<LnrApi.ConditionType>();
            if (channel.Event.Conditions.Condition != null) { conditions.AddRange(channel.Event.Conditions.Condition); }

            var conditionType = new ConditionType();
            // The ID is computed while the channel still holds only the old conditions, so it
            // fills the lowest gap among them.
            conditionType.ID = NextAvailableConditionId(channel);
            // New conditions start with Value "0" and IVServerId "0". The caller overwrites these
            // where a specific value is needed.
            conditionType.Value = "0";

            conditionType.IVServerId = new ConditionTypeIVServerId();
            conditionType.IVServerId.Value = "0";

            conditionType.ProcessorId = new ConditionTypeProcessorId();
            conditionType.ProcessorId.Value = processorId;

            conditions.Add(conditionType);

            channel.Event.Conditions.Condition = conditions.ToArray();

            return conditionType;
        }

        #endregion
        #endregion

        #region Camera Configuration Methods

        #region Commands

        /// <summary>
        /// The device-changing and device-changed notifications bracket the deletion, and they fire
        /// even when the deletion itself fails.
        /// </summary>
        public override void CameraIpDelete(Camera camera)
        {
            FireConfigurationDeviceChanging(Device);
            CamerasDeleteSilently(new List<Camera>() { camera });
            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Deletes the cameras directly under deviceOrEncoder, then each of its encoders' cameras,
        /// in separate batches. The change notifications are raised for Device, not for the
        /// argument.
        /// </summary>
        public override void CameraIpDeleteAll(Device deviceOrEncoder)
        {
            FireConfigurationDeviceChanging(Device);
            CamerasDeleteSilently(deviceOrEncoder.Cameras);
            foreach (var encoder in deviceOrEncoder.Encoders)
            {
                CamerasDeleteSilently(encoder.Cameras);
            }
            FireConfigurationDeviceChanged(Device);
        }

        #endregion
        #region Helpers

        /// <summary>
        /// Runs the deletion on a background thread and waits at most 100 seconds for it. A missing
        /// connection or a timeout is reported through FireException, not thrown.
        /// </summary>
        public void CamerasDeleteSilently(List<Camera> cameras)
        {
            // Copy of Elrevex implementation with addition of multithread to prevent hangs

            if (cameras.Count == 0) { return; }

            try
            {
                // Checked before any thread starts, so an offline device never reaches SvrInterop.
                if (!IsConnected) { throw new System.Exception("No connection available"); }

                var thread = new Thread(() => DoCamerasDeleteSilently(cameras));
                thread.Name = "Delete camera";
                thread.IsBackground = true;
                thread.Start();

                const int secondsToWait = 100;
                // Join returns false when the 100-second wait expires. That case becomes the
                // "Device isn't responding" error.
                if (!thread.Join(TimeSpan.FromSeconds(secondsToWait)))
                {
                    throw new System.Exception("Device isn't responding");
                }
            }
            catch (Exception ex)
            {
                FireException(new Exception("Couldn't delete camera. " + ex.Message, ex));
            }
        }

        /// <summary>
        /// Removes each camera's channel from the SVR, then drops the camera from _cameraData, from
        /// the given list and from its parent's camera list.
        /// </summary>
        public void DoCamerasDeleteSilently(List<Camera> cameras)
        {
            // Iterates over an array copy because the loop removes cameras from the list it was
            // given, which can be the same list as camera.Parent.Cameras.
            foreach (var camera in cameras.ToArray())
            {
                var cameraData = GetCameraData(camera);
                // Skips a camera without CameraData and carries on with the rest of the
                // batch.
                if (cameraData == null) { continue; }

                // A nonzero result only logs the failure. The camera is still removed locally
                // below.
                var result = SvrInterop.RemoveChannel(_connectionPointer, cameraData.ChannelId, false);
                if (result != 0)
                {
                    FireLogInfo(string.Format("Error removing {0} {1} at {2}:{3} from SVR {4}",
                        camera.Manufacturer, camera.Title, camera.Address, camera.Port, Device.Title));
                }

                if (_cameraData.ContainsKey(camera)) { _cameraData.Remove(camera); }
                if (cameras.Contains(camera)) { cameras.Remove(camera); }
                if (camera.Parent != null && camera.Parent.Cameras.Contains(camera))
                {
                    camera.Parent.Cameras.Remove(camera);
                }
            }
        }

        #endregion

        #endregion

        #region Commands

        /// <summary>
        /// Marks the video as in video loss, noting when the loss began. Calls from other threads
        /// are re-dispatched to the drawing surface's UI thread.
        /// </summary>
        public void VideoLossShow(Video video)
        {
            if (video == null || video.DrawingSurface == null) { return; }
            if (video.DrawingSurface.InvokeRequired)
            {
                video.DrawingSurface.Invoke(new VideoHandler(VideoLossShow), new object[] { video });
                return;
            }

            var cameraData = GetCameraData(video);
            if (cameraData == null) { return; }
            // A loss that is already recorded keeps its original start time, so repeated calls
            // change nothing.
            if (cameraData.IsInVideoLoss) { return; }

            cameraData.VideoLossStartTime = DateTime.Now;
            cameraData.IsInVideoLoss = true;

            FireLogInfo(string.Format("Camera {0} is in Video Loss", cameraData.ChannelId));          
        }

        /// <summary>
        /// Leaves the video-loss state and removes the surface's background image. The state check
        /// runs before the UI-thread hop, so a video not in loss is left alone from any thread.
        /// </summary>
        public void VideoLossClear(Video video)
        {
            var cameraData = GetCameraData(video);
            if (cameraData == null) { return; }
            if (!cameraData.IsInVideoLoss) { return; }

            if (video.DrawingSurface.InvokeRequired)
            {
                video.DrawingSurface.Invoke(new VideoHandler(VideoLossClear), new object[] { video });
                return;
            }

            video.DrawingSurface.BackgroundImage = null;
            cameraData.IsInVideoLoss = false;
        }
        
        /// <summary>
        /// Starts live video for the camera behind this Video. A missing CameraData or any
        /// exception becomes a LiveShow failure event instead of an exception.
        /// </summary>
        public override void LiveVideoShow(Video video)
        {
            if (video == null) { return; }
            var cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                FireLogInfo(string.Format("No CameraData found for camera {0}", video.Camera.Title));
                FireCommandVideoFailed(video, Command.LiveShow, "No CameraData found for camera");
                return;
            }

            try
            {
                // A digitally zoomed view is reset to full size before the stream is restarted.
                if (IsZoomed(cameraData)) { ZoomOutToFullSize(cameraData); }
                // A running stream on the old URI is stopped first. A paused or closed video has
                // none to stop.
                if (video.State != VideoState.LivePaused && 
                    video.State != VideoState.Closed) 
                {
                    _rtpsController.Stop(cameraData.ChannelId, cameraData.StreamUri);
                }

                cameraData.StreamUri = string.Format("rtsp://{0}/media/live/{1}", _device.Address, cameraData.ChannelId);          
                // An existing renderer is kept across live restarts. Only the first start, or one
                // after VideoClose, creates a new one.
                if (cameraData.VideoRenderer == null)
                {
                    cameraData.VideoRenderer = new VideoRenderer(cameraData.ChannelId);                    
                }
                Play(cameraData, cameraData.StreamUri, true);
                SetVideoState(video, VideoState.Live);
                FireCommandVideoCompleted(video, Command.LiveShow);
            }
            catch (Exception ex)
            {
                // Any failure in starting the stream is shown as video loss for this channel, with
                // the exception text logged.
                VideoLossShow(video);
                FireLogInfo(ex.Message);
                FireCommandVideoFailed(video, Command.LiveShow, string.Format("Channel {0} is in video loss.", cameraData.ChannelId));
            }
            
        }

        /// <summary>
        /// Acts only on a live video. Playback and already paused videos are ignored.
        /// </summary>
        public override void LiveVideoPause(Video video)
        {
            if (video.State != VideoState.Live) { return; }
            var cameraData = GetCameraData(video);
            // StreamUri is reset to the live form, because _rtpsController.Pause receives the
            // whole CameraData.
            cameraData.StreamUri = string.Format("rtsp://{0}/media/live/{1}", _device.Address, cameraData.ChannelId);
            _rtpsController.Pause(cameraData);         
            SetVideoState(video, VideoState.LivePaused);

            // With no drawing surface, the method returns after pausing and before the completion
            // event.
            if ((cameraData.Video.DrawingSurface) == null)
                return;

            // A snapshot is stretched over the surface as its background, so a picture stays
            // visible while the stream is paused. VideoLossClear is what later removes a
            // background image.
            cameraData.Video.DrawingSurface.BackgroundImage = ExportSnapshot(cameraData.Video);
            cameraData.Video.DrawingSurface.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch; 
            FireCommandVideoCompleted(video, Command.LivePause);

        }

        /// <summary>
        /// The camera's current picture from the recorder (ExportSnapshotLive). No SvrDriver piece
        /// takes a live snapshot, so this is DeviceDriver's null and the grids show SnapshotFailed.
        /// </summary>
        public System.Drawing.Image DoGetSnapshotFromDevice(CameraData cameraData)
        {
            DateTime snapshotTime = DateTime.Now;
            // snapshotTime is passed by reference to ExportSnapshotLive, and the value it ends
            // with is not used here.
            return ExportSnapshotLive(cameraData.Camera, ref snapshotTime);
        }

        /// <summary>
        /// The channel's current picture sized to the region grid it is drawn under.
        /// </summary>
        public System.Drawing.Image GetSnapshotForGrid(int channelId, System.Windows.Forms.Control grid)
        {
            // The snapshot is scaled to the grid control's size with a new Bitmap. A null snapshot
            // passes through as null.
            System.Drawing.Image snapshot = DoGetSnapshotFromDevice(GetCameraDataByChannelId(channelId));
            return snapshot == null ? null : new System.Drawing.Bitmap(snapshot, grid.Size);
        }
        
        /// <summary>
        /// Here only for backwards compatibility since driver API unfortunately exposes Elrevex SVR specific MobileCameraController
        /// <para>Supposedly only used for pausing and resuming with other vendors such as Pelco to support proxy in latest HAL.</para>
        /// </summary>
        /// <param name="video"></param>
        private void VideoCloseSilent(Video video)
        {
            // Stops and closes the live stream for the video. Unknown or already closed videos are
            // left as they are.
            var cameraData = GetCameraData(video);
            if (cameraData == null) { return; }

            if (cameraData.Video.State == VideoState.Closed) { return; }

            try
            {
                // The live URI is rebuilt here instead of using StreamUri, so the stop names the
                // live stream even if playback had changed StreamUri.
                var uri = string.Format("rtsp://{0}/media/live/{1}", _device.Address, cameraData.ChannelId);
                _rtpsController.Stop(cameraData.ChannelId, uri);
                _rtpsController.CameraClose(cameraData.ChannelId); // Sends stream die command
            }
            finally
            {
                // Still just ignore errors.
                if (cameraData.VideoRenderer != null)
                    cameraData.VideoRenderer.Dispose();
                // The finally block runs whether or not Stop or CameraClose throw, so the renderer
                // is always released and the video is marked Closed. An exception from them still
                // leaves the method after this cleanup.
                cameraData.VideoRenderer = null;
                SetVideoState(video, VideoState.Closed);               
                FireCommandVideoCompleted(video, Command.VideoClose);
            }
        }

        public override void VideoClose(Video video)
        {
            VideoCloseSilent(video);
        }

        /// <summary>
        /// The time of the frame shown, as the RTSP session of the camera's channel keeps it.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            // DateTime.MinValue means no CameraData was found for this video.
            var cameraData = GetCameraData(video);
            return cameraData == null ? DateTime.MinValue : _rtpsController.GetVideoDateTime(cameraData.ChannelId);
        }
        

        #region PTZ Methods

        /// <summary>
        /// Starts a combined pan, tilt and zoom move. The signed speeds are passed through
        /// unchanged, unlike the single-axis methods, which take absolute values.
        /// </summary>
        public override void Ptz(Video video, int panSpeed, int tiltSpeed, int zoomSpeed)
        {

            // Waits up to 2 seconds on the shared ptzAutoResetEvent before queuing the operation.
            // As an auto-reset event, a successful wait lets only one waiting PTZ command through
            // per signal, and the 2-second timeout lets the command start anyway.
            const PtzCommand ptzCommand = PtzCommand.PtzStart;

            var ptzParameter = new PtzParameter();
            ptzParameter.PtzCommand = ptzCommand;
            ptzParameter.Camera = video.Camera;
            ptzParameter.PanSpeed = panSpeed;
            ptzParameter.TiltSpeed = tiltSpeed;
            ptzParameter.ZoomSpeed = zoomSpeed;
            
            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);                        

            var thread = new Thread(ProcessPtzOperation);
            thread.Name = "PTZ Operation";
            thread.IsBackground = true;
            thread.Start(ptzParameter);

        }

        /// <summary>
        /// Each single-axis PTZ method takes the absolute speed, because the command itself gives
        /// the direction. For example, speed -5 becomes FocusSpeed 5.
        /// </summary>
        public override void PtzFocusFar(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.FocusFar;
            ptzParameter.Camera = video.Camera;
            ptzParameter.FocusSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzFocusNear(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.FocusNear;
            ptzParameter.Camera = video.Camera;
            ptzParameter.FocusSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzIrisEnlarge(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.IrisEnlarge;
            ptzParameter.Camera = video.Camera;
            ptzParameter.IrisSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzIrisShrink(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.IrisShrink;
            ptzParameter.Camera = video.Camera;
            ptzParameter.IrisSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzPanLeft(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.PanLeft;
            ptzParameter.Camera = video.Camera;
            ptzParameter.PanSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzPanRight(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.PanRight;
            ptzParameter.Camera = video.Camera;
            ptzParameter.PanSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        /// <summary>
        /// Stop carries no speed. It goes through the same 2-second gate and background thread as
        /// the moves.
        /// </summary>
        public override void PtzStop(Video video)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.PtzStop;
            ptzParameter.Camera = video.Camera;

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzTiltDown(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.TiltDown;
            ptzParameter.Camera = video.Camera;
            ptzParameter.TiltSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzTiltUp(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.TiltUp;
            ptzParameter.Camera = video.Camera;
            ptzParameter.TiltSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzZoomIn(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.ZoomIn;
            ptzParameter.Camera = video.Camera;
            ptzParameter.ZoomSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        public override void PtzZoomOut(Video video, int speed)
        {
            var ptzParameter = new PtzParameter(); // Prepare the command.
            ptzParameter.PtzCommand = PtzCommand.ZoomOut;
            ptzParameter.Camera = video.Camera;
            ptzParameter.ZoomSpeed = Math.Abs(speed);

            /* This should never timeout - however - it will release the lock on a timeout so that another PTZ command can be processed */
            ptzAutoResetEvent.WaitOne(2000);            

            var thread = new Thread(ProcessPtzOperation) { IsBackground = true };
            thread.Start(ptzParameter);
        }

        /// <summary>
        /// Does nothing unless the camera is streaming live. The preset call runs on a background
        /// thread, so the caller is not blocked by the SVR.
        /// </summary>
        public override void PtzPresetGoto(Camera camera, int presetIndex)
        {
            if (!IsLiveVideoStreaming(camera)) { return; }
            var thread = new Thread(() =>
            {
                var immediate = true;
                // The HAL preset index is zero-based and the SVR preset ID is one-based. For
                // example, index 0 becomes preset 1.
                var presetId = presetIndex + 1;
                var cameraData = GetCameraData(camera);
                if (IsPtzSupported(cameraData))
                {
                    var result = SvrInterop.GotoPreset(_connectionPointer, cameraData.ChannelId, presetId, ref immediate);
                    // Only a negative result is treated as failure. It is reported through
                    // FireException, as is a camera without PTZ support.
                    if (result < 0)
                    {
                        FireException(new Exception("Failed to execute Ptz Command"));
                    }
                }
                else
                {
                    FireException(new Exception("Camera doesn't support Digital Ptz Go To operation"));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public override void PtzPresetSet(Video video, int presetIndex)
        {
            // Setting presets is reported as unsupported on every call. No device request is made.
            FireException(new Exception("SVR doesn't support set Preset."));
        }

        #endregion

        /// <summary>
        /// Live PTZ needs all three: a camera not attached to an encoder, PTZ support on its
        /// CameraData, and a live stream.
        /// </summary>
        private bool SupportsLivePtz(Camera camera)
        {
            var cameraData = GetCameraData(camera);
            return !camera.IsEncoderCamera
                   && IsPtzSupported(cameraData)
                   && IsLiveVideoStreaming(camera);
        }

        #endregion


        #endregion
        #endregion
    }
}
