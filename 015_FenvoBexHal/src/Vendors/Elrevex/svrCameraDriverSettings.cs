/*
 * Shapes a camera driver settings document for XmlSerializer, with the root element
 * CameraDriverSettings. Each public field becomes a child element named after the field. The
 * nested classes wrap alarm inputs, alarm outputs and three region-of-interest entries, which
 * carry titles, ids and durations.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [XmlRoot(ElementName = "CameraDriverSettings", IsNullable = false)]
    public class SvrCameraDriverSettings
    {
        public string ChannelId;
        public string Title;
        public CameraAlarmInputs CameraAlarmInputs;
        public CameraAlarmsOutputs CameraAlarmsOutputs;


        public RoiCameraBlind RoiCameraBlind;
        public RoiCameraMotion RoiCameraMotion;
        public RoiCameraBrightnessChange RoiCameraBrightnessChange;


        public string CameraConfiguration;
        public int EncoderInputNumber;
    }

    public class CameraAlarmInputs
    {
        /// <summary>
        /// XmlElement on the array removes the per-item wrapper, so two inputs become two
        /// CameraAlarmInput elements directly inside CameraAlarmInputs.
        /// </summary>
        [XmlElement(ElementName = "CameraAlarmInput")]
        public CameraAlarmInput[] CameraAlarmInput;
    }

    public class CameraAlarmInput
    {
        public int Id;
        public string Title;
    }

    public class CameraAlarmsOutputs
    {
        /// <summary>
        /// Flattened like the inputs: each output is a repeated CameraAlarmsOutput element under
        /// CameraAlarmsOutputs.
        /// </summary>
        [XmlElement(ElementName = "CameraAlarmsOutput")]
        public CameraAlarmsOutput[] CameraAlarmsOutput;
    }
    public class CameraAlarmsOutput
    {
        public int Id;
        public string Title;
        public int Duration;
    }

    public class RoiCameraBlind
    {
        [XmlElement(ElementName = "Blindcamera")]
        public BlindCamera Blindcamera;
    }

    public class BlindCamera
    {
        public string Title;
    }

    public class RoiCameraMotion
    {
        [XmlElement(ElementName = "MotionDetection")]
        public MotionDetection MotionDetection;
    }

    public class MotionDetection
    {
        public string Title;
    }

    public class RoiCameraBrightnessChange
    {
        [XmlElement(ElementName = "BrightnessChange")]
        public BrightnessChange BrightnessChange;
    }

    public class BrightnessChange
    {
        public string Title;
    }

}
