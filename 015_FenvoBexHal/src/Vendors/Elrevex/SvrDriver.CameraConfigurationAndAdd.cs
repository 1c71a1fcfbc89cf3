/*
 * Handles camera-level work for the SVR recorder driver: saving a camera's channel configuration,
 * reading channel status and statistics, pulsing digital outputs and adding IP cameras. Adding a
 * camera builds a default LnrApi.Channel from the capability source that matches the camera's
 * manufacturer, model and codec. That channel is serialized to XML with numeric booleans, and the
 * recorder is asked for a channel id. A CameraData is then registered in the shared _cameraData
 * map and the camera's capabilities are filled in. Recorder calls run on background threads, and
 * results come back through callbacks that raise the driver's events or signal wait handles such
 * as _gettingCameraStatistics.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;
using static FenvoBex.Hal.Vendors.Elrevex.ConfigurationUtil;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDriver : DeviceDriver, IDisposable
    {
        /// <summary>
        /// Subscriptions are stored in the gp field, which FireCameraRotationChanged invokes;
        /// ConfigurationCameraSave raises it only when the saved rotation differs from
        /// camera.Rotation.
        /// </summary>
        public event CameraHandler CameraRotationChanged
        {
            add { gp += value; }
            remove { gp -= value; }
        }
        public void FireCameraRotationChanged(Camera camera)
        {
            // With no subscriber the delegate is null, so the call is skipped instead of throwing.
            if (gp == null) return;
            gp(camera);
        }

        public delegate void CameraDataHandler(CameraData cameraData);

        /// <summary>
        /// capabilities: the channel capabilities of the new source type (parsed JSON).
        /// </summary>
        public delegate void CodecChangedCallbackDelegate(CameraData cameraData, string source, string codec, dynamic capabilities);

        /// <summary>
        /// A settings screen changed a camera's source type and codec; the other screens of the
        /// camera follow the new capabilities.
        /// </summary>
        public event CodecChangedCallbackDelegate CodecChanged;
        public event CameraDataHandler CameraTypeChanged;
        public event CameraDataHandler CameraStatusChanged;

        public void FireCodecChanged(CameraData cameraData, string source, string codec, dynamic capabilities)
        {
            if (CodecChanged == null) return;
            CodecChanged(cameraData, source, codec, capabilities);
        }

        public void FireCameraTypeChanged(CameraData cameraData)
        {
            if (CameraTypeChanged == null) return;
            CameraTypeChanged(cameraData);
        }

        private void FireCameraStatusChanged(CameraData cameraData)
        {
            // A null cameraData is dropped here, so subscribers never receive null.
            if (CameraStatusChanged == null || cameraData == null) return;
            CameraStatusChanged(cameraData);
        }

        #region Device Driver functions

        /// <summary>
        /// Marks every channel in the status reply as streaming or not, on both the CameraData and
        /// the Camera. Status 2 gives "Streaming" and IsOnline true; any other value gives the
        /// other text and IsOnline false.
        /// </summary>
        private void ParseStatusCamera(dynamic statusData)
        {
            foreach (var deviceStatus1 in statusData.ChannelStatus)
            {
                var channelId = (int)deviceStatus1.ChannelId.Value;
                try
                {
                    var camera = GetCameraByChannelId(channelId);
                    var data = GetCameraDataByChannelId(channelId);
                    data.StreamingStatus = (int)deviceStatus1.Status.Value == 2 ? "Streaming" : "Present but not streaming";
                    camera.IsOnline = (int)deviceStatus1.Status.Value == 2;
                }
                catch (Exception ex)
                {
                    // An unknown channel id gives null from both lookups, so the assignment above
                    // throws. That error is rethrown with the channel id, which stops the loop for
                    // the remaining channels.
                    throw new Exception(string.Format("Bad camera status for camera {0}. {1}", channelId, ex.Message));
                }
            }
        }

        #region Configuration

        /// <summary>
        /// Runs on a background MTA thread, so the call returns before the recorder has the new
        /// configuration. Errors reach callers only through FireException.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            Thread configurationCameraSetThread = new Thread(() =>
            {
                try
                {
                    FireConfigurationCameraChanging(camera);

                    // The UI control saves before ConfigurationCameraSave serializes
                    // cameraData.Channel, so the XML is built after the control's Save has run.
                    _configurationCameraUiControl.Save();
                    ConfigurationCameraSave(camera);

                    // ConfigurationCameraChanged can fire twice for one save: here, and again from
                    // Svr_ConfigurationCameraChanged when the recorder reports "Completed".
                    FireConfigurationCameraChanged(camera);
                    var data = GetCameraData(camera);
                    if (data.Video == null) return;

                    // The video is restarted only after a codec change. The flag is cleared first
                    // so a later save of the same camera doesn't restart it again.
                    if (!data.IsCodecChanged) return;

                    data.IsCodecChanged = false;

                    // Shows video loss, closes the stream without notice and reopens live video,
                    // so the stream restarts with the new codec.
                    VideoLossShow(data.Video);
                    VideoCloseSilent(data.Video);
                    LiveVideoShow(data.Video);
                }
                catch (Exception ex)
                {
                    FireException(new Exception(string.Format("Error saving SVR configuration for camera ({0})", camera.Title), ex));
                }
            });
            configurationCameraSetThread.SetApartmentState(ApartmentState.MTA);
            configurationCameraSetThread.IsBackground = true;
            configurationCameraSetThread.Start();
        }

        /// <summary>
        /// Returns the channel as XML text, or null after reporting the serialization error through
        /// FireException.
        /// </summary>
        private string ConfigurationCameraGetXml(LnrApi.Channel channel)
        {
            try
            {
                XmlDocument xmlDocument = SerializeObjectIntoXml(channel, typeof(LnrApi.Channel));
                return xmlDocument.OuterXml;
            }
            catch (Exception ex)
            {
                FireException(ex);
                return null;
            }
        }

        public void DigitalOutputActivate(CameraData cameraData, int outputNumber, TimeSpan duration)
        {
            new Thread(() =>
            {
                // The duration is cut to whole milliseconds; for example, 1.5 s gives 1500, and
                // anything below 1 ms gives 0.
                int timeInMs = (int)duration.TotalMilliseconds;
                int result = SvrInterop.ActivateOutput(_connectionPointer, cameraData.ChannelId, outputNumber, timeInMs, null, false);
                // A non-zero result from the recorder is reported as an exception event; nothing
                // is thrown to the caller, which has already returned.
                if (result != 0) FireException(new Exception(string.Format("Failed to activate digital output {0} on camera {1} of device {2}", outputNumber, cameraData.Camera.Title, cameraData.Camera.Device.Title)));
            }) {IsBackground = true}.Start();
        }

        /// <summary>
        /// Serializes the camera's channel, stores the XML in Camera.Settings and sends it to the
        /// recorder. The recorder's answer arrives later in Svr_ConfigurationCameraChanged.
        /// </summary>
        private void ConfigurationCameraSave(Camera camera)
        {
            // The callback delegate is created once and kept in a field, so the same instance is
            // reused and stays referenced after SetConfigInfo returns.
            if (_delegateConfigurationCameraChanged == null)
                _delegateConfigurationCameraChanged =
                    Svr_ConfigurationCameraChanged;
            CameraData cameraData = GetCameraData(camera);
            var configXml = ConfigurationCameraGetXml(cameraData.Channel);
            // Element text that is exactly true or false becomes 1 or 0, the same rewrite
            // CameraAdd and DoConfigurationDeviceSet apply before sending XML.
            configXml = configXml.Replace(">true<", ">1<").Replace(">false<", ">0<");
            cameraData.Camera.Settings = configXml;
            SvrInterop.SetConfigInfo(_connectionPointer, cameraData.ChannelId, configXml, _delegateConfigurationCameraChanged, true);
            if (cameraData.Channel.VideoSource.Rotation != null)
            {
                // Rotation is held as text in the channel; int.Parse throws on non-numeric text,
                // and ConfigurationCameraSet catches and reports that.
                int rotationDegrees = int.Parse(cameraData.Channel.VideoSource.Rotation);
                if (camera.Rotation != rotationDegrees)
                {
                    camera.Rotation = rotationDegrees;
                    FireCameraRotationChanged(camera);
                }
            }
        }

        /// <summary>
        /// Reapplies the camera's rotation to its renderer. Cameras without CameraData or without a
        /// renderer are skipped.
        /// </summary>
        void SvrDriver_CameraRotationChanged(Camera camera)
        {
            CameraData cameraData = GetCameraData(camera);
            if (cameraData == null) return;
            if (cameraData.VideoRenderer == null) return;

            RotateVideo(cameraData.VideoRenderer, camera.Rotation);
        }

        private void Svr_ConfigurationCameraChanged(string status, int channelId)
        {
            Camera camera = GetCameraByChannelId(channelId);
            // Any status text containing "Completed" counts as accepted; every other status is
            // reported as a refusal. A channel id not in _cameraData gives "Unspecified" as the
            // title.
            if (status.Contains("Completed"))
                FireConfigurationCameraChanged(camera);
            else
                FireException(new Exception(string.Format("Camera ({0}) refused the new configuration", camera == null ? "Unspecified" : camera.Title)));
        }
        #endregion

        #region Statistics

        /// <summary>
        /// Blocks the caller for up to 15 seconds until Svr_StatisticsCameraRetrieved signals, then
        /// returns either way. The result is read from the camera's CameraData.Statistics, not from
        /// a return value.
        /// </summary>
        public void StatisticsCameraRetrieveSync(int channelId)
        {
            StatisticsCameraRetrieve(channelId);
            _gettingCameraStatistics.WaitOne(TimeSpan.FromSeconds(15));
        }

        private void StatisticsCameraRetrieve(int channelId)
        {
            if (_delegateStatisticsCameraRetrieved == null)
                _delegateStatisticsCameraRetrieved =
                    Svr_StatisticsCameraRetrieved;
            Thread statisticsRetrieveSyncThread = new Thread(() =>
            {
                SvrInterop.GetStatistics(_connectionPointer, channelId, _delegateStatisticsCameraRetrieved, true);
            });
            statisticsRetrieveSyncThread.SetApartmentState(ApartmentState.MTA);
            statisticsRetrieveSyncThread.IsBackground = true;
            statisticsRetrieveSyncThread.Start();
        }

        private void Svr_StatisticsCameraRetrieved(string xml, uint size)
        {
            try
            {
                ParseStatisticsCamera(xml);
                // The wait handle is set only after parsing succeeds. When parsing fails,
                // StatisticsCameraRetrieveSync waits the full 15 seconds.
                _gettingCameraStatistics.Set();
            }
            catch (Exception ex)
            {
                // The raw XML goes into the warning so the unparsed reply can be seen in the log.
                string message = string.Format("Error occurred while handling the statistics xml ({0}) from SVR. {1}", xml, ex.Message);
                FireLogWarning(message);
                _diagnosticsResponse.Set();
            }
        }

        private void ParseStatisticsCamera(string xml)
        {
            // Empty replies and replies without the ChannelStatistics element are rejected before
            // deserializing; the callback logs both as warnings.
            if (string.IsNullOrEmpty(xml)) throw new Exception("No xml received");
            if (!xml.Contains("ChannelStatistics")) throw new Exception("Unrecognized xml");
            XmlSerializer deserializer = new XmlSerializer(typeof(LnrApi.ChannelStatistics));
            LnrApi.ChannelStatistics statistics;
            using (StringReader textReader = new StringReader(xml))
            {
                statistics = deserializer.Deserialize(textReader) as ChannelStatistics;
            }
            // Statistics with no channel, or for a channel id not in _cameraData, are dropped
            // without error.
            if (string.IsNullOrEmpty(statistics.Channel)) return;
            int channelId = Convert.ToInt32(statistics.Channel);
            {
                CameraData data = GetCameraDataByChannelId(channelId);
                if (data == null) return;
                data.Statistics = statistics;
            }
        }

        #endregion
        #region Discovery

        public override FormCameraIpAdd CameraIpAddGetUiForm(bool specifyIndex)
        {
            // specifyIndex is ignored; the base form is always requested with false.
            return base.CameraIpAddGetUiForm(false);
        }

        /// <summary>
        /// Brackets the add between the device Changing and Changed events. When CamerasAddSilently
        /// throws, Changed is not raised and the exception reaches the caller.
        /// </summary>
        public override void CameraIpAdd(List<Camera> cameras)
        {
            FireConfigurationDeviceChanging(Device);
            CamerasAddSilently(cameras);
            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Adds the cameras one by one on a worker thread and collects those that fail, so one bad
        /// camera doesn't stop the others. Every error, including a missing connection, is rethrown
        /// with the prefix "Couldn't add one or more cameras."
        /// </summary>
        public void CamerasAddSilently(List<Camera> cameras)
        {
            if (cameras.Count == 0) return;
            List<Camera> failedCameras = new List<Camera>();
            Exception lastException = null;
            try
            {
                if (!IsConnected)
                {
                    throw new Exception("No connection available");
                }
                Thread addThread = new Thread(delegate()
                                                  {
                                                      // Iterates over a copy of the list, so the loop
                                                      // doesn't enumerate the caller's list directly.
                                                      foreach (Camera c in cameras.ToArray())
                                                          try
                                                          {
                                                              CameraAdd(c);
                                                          }
                                                          catch (Exception ex)
                                                          {
                                                              lastException = ex;
                                                              failedCameras.Add(c);
                                                          }
                                                  }) { IsBackground = true };
                addThread.Start();
                // Allows 15 seconds per camera; for example, 3 cameras get 45 seconds. On timeout
                // the worker keeps running in the background while the caller gets "Device isn't
                // responding".
                int timeout = 15 * cameras.Count;
                if (!addThread.Join(TimeSpan.FromSeconds(timeout))) throw new Exception("Device isn't responding");
                if (failedCameras.Count == 0) return;
                string cameraInfo = string.Empty;
                foreach (Camera c in failedCameras)
                    cameraInfo = string.Format("{0}  {1} {2} at {3}", cameraInfo, c.Manufacturer, c.Model, c.Address);
                throw new Exception(string.Format("({0})", cameraInfo.Trim()));
            }
            catch (Exception ex)
            {
                throw new Exception("Couldn't add one or more cameras. " + ex.Message);
            }
        }

        /// <summary>
        /// Creates a recorder channel for the camera and registers it in the driver. The channel is
        /// serialized twice: first without an id for AddChannel, then with the id the recorder
        /// assigned, for Camera.Settings.
        /// </summary>
        private void CameraAdd(Camera camera)
        {
            LnrApi.Channel channel = CreateDefaultChannel(camera);
            XmlDocument xmlDocument = SerializeObjectIntoXml(channel, typeof(LnrApi.Channel));
            string xml = xmlDocument.OuterXml;
            xml = xml.Replace(">false<", ">0<").Replace(">true<", ">1<");
            int channelId = SvrInterop.AddChannel(_connectionPointer, xml, camera.Address, null, false);
            // A channel id of 0 or less means the recorder rejected the XML, and nothing has been
            // registered yet.
            if (channelId <= 0) throw new Exception("SVR refused camera configuration");
            channel.ID = channelId;
            channel.IDSpecified = true;
            // Encoder cameras keep the device and number they already have; other cameras join
            // this device and take the lowest free number.
            if (!camera.IsEncoderCamera)
            {
                camera.Device = Device;
                camera.Number = GetNextAvailableCameraNumber();
            }
            camera.IsVisible = true;
            camera.IsOnline = true;
            camera.IsIpCamera = true;
            camera.SettingsObject = channel;
            xmlDocument = SerializeObjectIntoXml(channel, typeof(LnrApi.Channel));
            xml = xmlDocument.OuterXml;
            xml = xml.Replace(">false<", ">0<").Replace(">true<", ">1<");
            camera.Settings = xml;
            if (camera.IsEncoderCamera)
            {
                camera.PtzEnabled = false;
            }
            else
            {
                int iPtzSupportResult = SvrInterop.IsPTZSupportedOnCamera(_connectionPointer, channelId, null, false);
                // A result of 0 from the PTZ query means PTZ is supported; encoder cameras never
                // get PTZ.
                camera.PtzEnabled = (iPtzSupportResult == 0);
            }
            CameraData cameraData = new CameraData(this);
            cameraData.Camera = camera;
            cameraData.Channel = channel;
            cameraData.ChannelId = channelId;
            int framerateLive = Convert.ToInt32(channel.VideoSource.FrameRate.Value);
            int framerateRecorded = Convert.ToInt32(channel.Recording.FrameRate.Value);
            // Frame rates are stored in milliseconds per frame, so 1000 divided by the value gives
            // frames per second. For example, 66 gives 15, and 0 falls back to 15.
            cameraData.FpsLive = (framerateLive != 0) ? 1000 / framerateLive : 15;
            cameraData.FpsRecorded = (framerateRecorded != 0) ? 1000 / framerateRecorded : 15;
            cameraData.VideoCodec = GetVideoCodecFromSourceType(channel.VideoSource.SourceType);
            camera.Codec = VideoCodecConverter.GetVideoCodec(cameraData.VideoCodec);
            // A camera already in the map keeps its existing CameraData, although the Camera
            // itself has been updated above.
            if (!_cameraData.ContainsKey(camera)) _cameraData.Add(camera, cameraData);
            CameraSetCapabilities(cameraData);
            if (!camera.IsEncoderCamera) Device.Cameras.Add(camera);
        }

        /// <summary>
        /// Builds the channel the recorder gets for a new camera. It copies the camera's address
        /// and credentials and fills every image setting from the defaults of the matching
        /// capability source.
        /// </summary>
        private LnrApi.Channel CreateDefaultChannel(Camera camera)
        {
            LnrApi.SourcesSource source = GetCameraCapabilities(camera);
            if (source == null) throw new Exception("Camera model not supported");
            // The ConfigurationUtil defaults read a capability as the JSON made from its XML.
            dynamic capabilities = GetJsonObjectFromXml(SerializeObjectIntoXml(source.SourceCapabilities, typeof(LnrApi.SourceCapabilities))).SourceCapabilities;
            LnrApi.Channel channel = new LnrApi.Channel();
            channel.Name = new ChannelName();
            channel.Name.Value = camera.Title;
            channel.Paused = new ChannelPaused();
            channel.Paused.Value = false;
            channel.Live = new ChannelLive();
            channel.Live.Value = 1;

            channel.VideoSource = new ChannelVideoSource();
            channel.VideoSource.SourceType = source.Name;
            channel.VideoSource.UserName = camera.UserName;
            channel.VideoSource.Password = camera.Password;
            channel.VideoSource.Address = camera.Address;
            channel.VideoSource.Port = camera.Port.ToString();
            // The GetDefault helpers read the dynamic JSON form of the capabilities; Monochrome,
            // Rotation, VideoStandards and the AudioSource2 checks read the typed source directly.
            channel.VideoSource.BacklightComp = GetDefaultCapability(capabilities.VideoSource.BacklightComp);
            channel.VideoSource.Bitrate = GetDefaultBitrate(capabilities.VideoSource.Bitrate);
            channel.VideoSource.Brightness = GetDefaultCapability(capabilities.VideoSource.Brightness);
            channel.VideoSource.Contrast = GetDefaultCapability(capabilities.VideoSource.Contrast);
            channel.VideoSource.Exposure = GetDefaultCapability(capabilities.VideoSource.Exposure);
            channel.VideoSource.Gamma = GetDefaultCapability(capabilities.VideoSource.Gamma);
            channel.VideoSource.Hue = GetDefaultCapability(capabilities.VideoSource.Hue);
            channel.VideoSource.Monochrome = source.SourceCapabilities.VideoSource.Monochrome == "1";
            channel.VideoSource.Quality = GetDefaultCapability(capabilities.VideoSource.Quality);
            var resolution = GetDefaultResolution(capabilities.VideoSource.Resolutions, null);
            channel.VideoSource.Resolution = new ChannelVideoSourceResolution { Width = new ChannelVideoSourceResolutionWidth { Value = resolution.Width }, Height = new ChannelVideoSourceResolutionHeight { Value = resolution.Height } };
            channel.VideoSource.Saturation = GetDefaultCapability(capabilities.VideoSource.Saturation);
            channel.VideoSource.Sharpness = GetDefaultCapability(capabilities.VideoSource.Sharpness);
            channel.VideoSource.WhiteBalance = GetDefaultCapability(capabilities.VideoSource.WhiteBalance);
            // The default rotation is the minimum of the rotation capability, or none when the
            // source has no rotation capability.
            channel.VideoSource.Rotation = source.SourceCapabilities.VideoSource.Rotation != null ? source.SourceCapabilities.VideoSource.Rotation.min : null;
            channel.VideoSource.FrameRate = new ChannelVideoSourceFrameRate();
            channel.VideoSource.FrameRate.Value = GetDefaultFrameRate(capabilities.VideoSource.FrameRates);
            channel.VideoSource.FrameRate.units = FrameRateUnitsType.milliseconds;
            channel.VideoSource.FrameRate.unitsSpecified = true;
            channel.VideoSource.RTP = GetDefaultRtp(capabilities.VideoSource.RTP);
            channel.VideoSource.VideoStandard = (LnrApi.VideoStandard)camera.VideoStandard;
            // The video standard is sent only when the source lists video standards.
            channel.VideoSource.VideoStandardSpecified = (source.SourceCapabilities.VideoSource.VideoStandards != null);

            channel.Recording = new ChannelRecording();
            channel.Recording.State = true;
            channel.Recording.StateSpecified = true;
            channel.Recording.FrameRate = new ChannelRecordingFrameRate();
            // Recording uses the same frame interval as live video, in milliseconds.
            channel.Recording.FrameRate.Value = channel.VideoSource.FrameRate.Value;
            channel.Recording.FrameRate.units = FrameRateUnitsType.milliseconds;
            channel.Recording.FrameRate.unitsSpecified = true;
            channel.Recording.TzId = new ChannelRecordingTzId();
            channel.Recording.TzId.Value = 2.ToString();
            channel.Recording.AudioRecordingOn = new ChannelRecordingAudioRecordingOn();
            channel.Recording.AudioRecordingOn.Value = true;

            channel.AudioSource2 = new ChannelAudioSource2();
            channel.AudioSource2.AudioCapturingOn = false;
            channel.AudioSource2.AudioCapturingOnSpecified = true;
            channel.AudioSource2.AudioTwoWayOn = new ChannelAudioSource2AudioTwoWayOn();
            channel.AudioSource2.AudioTwoWayOn.Value = false;
            if (source.SourceCapabilities.AudioSource2 != null)
            {
                channel.AudioSource2.AudioInVolume = GetDefaultCapability(capabilities.AudioSource2.AudioInVolume);
                channel.AudioSource2.AudioInSource = source.SourceCapabilities.AudioSource2.AudioInSource != null ? source.SourceCapabilities.AudioSource2.AudioInSource.Default : null;
            }
            channel.Event = new ChannelEvent();
            channel.Event.Conditions = new ChannelEventConditions();

            if (camera.IsEncoderCamera)
            {
                // The recorder input number is one-based, so the zero-based encoder input is
                // incremented; a camera on no encoder gets -1 + 1, which is "0".
                channel.VideoSource.InputNum = (GetEncoderInputForCameraNumber(camera.Number) + 1).ToString();
            }
            return channel;
        }

        /// <summary>
        /// Creates a fresh CameraCapabilities on the camera, then fills it from the capability
        /// source and the model info of the camera's manufacturer. The object is attached before it
        /// is filled, so after a failure the camera keeps a partly filled set.
        /// </summary>
        private void CameraSetCapabilities(CameraData cd)
        {
            try
            {
                var capabilities = new CameraCapabilities();
                cd.Camera.Capabilities = capabilities;
                cd.Source = GetCameraCapabilities(cd.Camera);
                if (cd.Source == null) throw new Exception("Capabilities not found");
                var modelInfo = GetCameraModelInfo(cd.Source);
                if (modelInfo == null) throw new Exception("CameraModelInfo not found");
                capabilities.SupportsConfiguration = true;
                capabilities.SupportsMotionDetectionEvent = true;
                capabilities.SupportsPtz = cd.Camera.PtzEnabled;
                // The video standards come from the JSON form of the source capabilities, the same
                // conversion CreateDefaultChannel uses.
                List<string> videoStandards = GetVideoStandards(GetJsonObjectFromXml(SerializeObjectIntoXml(cd.Source.SourceCapabilities, typeof(LnrApi.SourceCapabilities))).SourceCapabilities);
                capabilities.VideoResolutionNtsc = videoStandards.Contains(VideoStandardNtsc);
                capabilities.VideoResolutionPal = videoStandards.Contains(VideoStandardPal);
                capabilities.SupportsRotation = (cd.Source.SourceCapabilities.VideoSource.Rotation != null);
                capabilities.SupportsQuality = (cd.Source.SourceCapabilities.VideoSource.Quality != null);
                capabilities.LiveStreams = 1;
                capabilities.PlaybackStreams = 1;

                // Codecs other than H264, Mjpeg and Mpeg4 leave every format flag unset.
                foreach (VideoCodecInfo codec in modelInfo.Codecs)
                {
                    if (codec.Type == VideoCodec.H264)
                        capabilities.VideoFormatH264 = true;
                    else if (codec.Type == VideoCodec.Mjpeg)
                        capabilities.VideoFormatMotionJpeg = true;
                    else if (codec.Type == VideoCodec.Mpeg4)
                        capabilities.VideoFormatMpeg4Part2 = true;
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("Unable to set camera capabilities for {0} {1}", cd.Camera.Manufacturer, cd.Camera.Model);
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// Returns the lowest non-negative number not held by a non-encoder camera in _cameraData.
        /// For example, taken numbers 0, 1 and 3 give 2, and an empty map gives 0.
        /// </summary>
        private int GetNextAvailableCameraNumber()
        {
            List<int> takenCameraNumbers = new List<int>();
            foreach (Camera camera in _cameraData.Keys)
                if (!camera.IsEncoderCamera) takenCameraNumbers.Add(camera.Number);
            takenCameraNumbers.Sort();
            int number = 0;
            foreach (int takenCameraNumber in takenCameraNumbers)
            {
                if (takenCameraNumber != number) break;
                number++;
            }
            return number;
        }

        /// <summary>
        /// Looks up the capability source in two steps. The first try is "&lt;Manufacturer&gt;
        /// &lt;SourceModel&gt; &lt;Codec&gt;", with the manufacturer's spaces removed; the second
        /// is "&lt;Manufacturer&gt; &lt;Model&gt;". Null means neither name is known.
        /// </summary>
        private LnrApi.SourcesSource GetCameraCapabilities(Camera camera)
        {
            string model = camera.Manufacturer.Replace(" ", "");
            // The result of either call is not used here; only the manufacturer decides which one
            // runs.
            if (model == "Interlogix")
                GetCorrectInterlogixModel(camera);
            else
                GetCorrectCameraModel(camera);

            // Trim drops the trailing space when the codec part is empty.
            string sourceTypeName = string.Format("{0} {1} {2}", model, GetCameraSourceModel(camera), GetDefaultCodecType(camera)).Trim();
            LnrApi.SourcesSource source = GetChannelSourceBySourceType(sourceTypeName);
            if (source != null) return source;
            sourceTypeName = string.Format("{0} {1}", model, camera.Model);
            source = GetChannelSourceBySourceType(sourceTypeName);
            if (source != null) return source;
            return null;
        }

        #endregion

        #endregion
    }
}
