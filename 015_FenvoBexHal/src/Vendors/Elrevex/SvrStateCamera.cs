/*
 * Fills the camera's video settings from its channel configuration, which is held as a dynamic
 * JSON tree in JsonCameraConfig. LoadCameraVideoSettings does nothing while that configuration is
 * null. Otherwise it calls ParseCameraVideo, which builds a new VideoSource and reads each value
 * through JsonText. JsonText turns a plain value, an object holding "text", or a missing element
 * into a string or null.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
    
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {

        public SvrStateCameraPasswordChange cameraPasswordChange;
        public SvrStateDeviceCameraVideo VideoSource;
        public SvrStateDeviceCameraRecording Recording;

        /// <summary>
        /// Dynamic JSON tree; ParseCameraVideo reads its Name, VideoSource and AudioSource2
        /// members.
        /// </summary>
        public dynamic JsonCameraCaps = null;
        public dynamic JsonCameraConfig = null;
        public dynamic JsonCameraStatistics = null;
        public SvrStateCameraAlarmInput CameraAlarmInputSettings = null;
        public SvrStateCameraAlarmOutput CameraAlarmOutputSettings = null;
        public CameraStatistics CameraStatisticsSettings = null;
        public SvrStateCameraEvent CameraEvent = null;

        /// <summary>
        /// Entry point for the video settings; callers should set JsonCameraConfig before calling
        /// it.
        /// </summary>
        private void LoadCameraVideoSettings()
        {
            // With no configuration the previous VideoSource object is kept as it is, neither
            // replaced nor cleared.
            if (JsonCameraConfig == null)
            {
                return;
            }
            ParseCameraVideo();
        }

        /// <summary>
        /// Text of a configuration value: a plain element is the value itself, an element with
        /// attributes keeps it under "text" (see ConfigurationUtil.GetJsonObjectFromXml). Null
        /// when the element is missing.
        /// </summary>
        private static string JsonText(dynamic token)
        {
            if (token == null)
            {
                return null;
            }
            if (token is JValue)
            {
                return Convert.ToString(((JValue)token).Value);
            }
            // Any other token is treated as an object: one with attributes but no "text" member
            // yields null.
            return token.text != null ? Convert.ToString(token.text.Value) : null;
        }

        /// <summary>
        /// The video source, title, RTP and audio settings of the channel configuration.
        /// </summary>
        private void ParseCameraVideo()
        {
            // A fresh object on every parse, so a value missing from the current configuration is
            // null rather than left over from an earlier parse.
            VideoSource = new SvrStateDeviceCameraVideo();
            VideoSource.CameraTitle = JsonText(JsonCameraConfig.Name);

            // When the section is absent, every source field stays null, but the title and the
            // audio fields are still read.
            dynamic source = JsonCameraConfig.VideoSource;
            if (source != null)
            {
                VideoSource.SourceType = JsonText(source.SourceType);
                VideoSource.Address = JsonText(source.Address);
                VideoSource.Port = JsonText(source.Port);
                VideoSource.UserName = JsonText(source.UserName);
                VideoSource.Password = JsonText(source.Password);
                VideoSource.InputNum = JsonText(source.InputNum);
                // JSON keys are mapped by hand and sometimes differ from the property names
                // (FrameRate to Framerate, BacklightComp to BacklightCompensation); a misspelled
                // key just yields null.
                VideoSource.Framerate = JsonText(source.FrameRate);
                VideoSource.Bitrate = JsonText(source.Bitrate);
                VideoSource.Quality = JsonText(source.Quality);
                VideoSource.Brightness = JsonText(source.Brightness);
                VideoSource.Contrast = JsonText(source.Contrast);
                VideoSource.Saturation = JsonText(source.Saturation);
                VideoSource.Hue = JsonText(source.Hue);
                VideoSource.Sharpness = JsonText(source.Sharpness);
                VideoSource.Gamma = JsonText(source.Gamma);
                VideoSource.WhiteBalance = JsonText(source.WhiteBalance);
                VideoSource.BacklightCompensation = JsonText(source.BacklightComp);
                VideoSource.Exposure = JsonText(source.Exposure);
                VideoSource.Iris = JsonText(source.Iris);
                VideoSource.Monochrome = JsonText(source.Monochrome);
                VideoSource.Rotation = JsonText(source.Rotation);
                VideoSource.VideoStandard = JsonText(source.VideoStandard);
                // Nested groups are null-checked first, because reading Width or RTSPPort through
                // a null dynamic would throw at run time.
                if (source.Resolution != null)
                {
                    VideoSource.ResolutionWidth = JsonText(source.Resolution.Width);
                    VideoSource.ResolutionHeight = JsonText(source.Resolution.Height);
                }
                if (source.RTP != null)
                {
                    VideoSource.RtpProtocol = JsonText(source.RTP.Protocol);
                    VideoSource.RtpRtspPort = JsonText(source.RTP.RTSPPort);
                }
            }

            // Audio is read from AudioSource2 whether or not a VideoSource section exists.
            dynamic audio = JsonCameraConfig.AudioSource2;
            if (audio != null)
            {
                VideoSource.AudioSource = JsonText(audio.AudioInSource);
                VideoSource.AudioVolume = JsonText(audio.AudioInVolume);
                VideoSource.AudioCapturingOn = JsonText(audio.AudioCapturingOn);
            }
        }
    }
}
