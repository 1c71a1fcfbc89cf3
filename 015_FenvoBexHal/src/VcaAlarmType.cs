using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Bit flags allow one alarm mask to hold several analytics types, such as CrossLine |
    /// FaceDetection = 9.
    /// </summary>
    [Flags]
    public enum VcaAlarmType
    {
        None = 0,
        CrossLine = 1,             // line crossing
        Intrusion = 2,            // high risk area
        AudioException = 4,    // significant sound variation
        FaceDetection = 8,
        DefocusDetection = 16,
        SceneChange = 32,  // rapid change of illumination
        RegionEntrance = 64,    // high risk area
        RegionExit = 128,    // leave high risk area
        UnattendedBaggage = 256,    // unattended object
        ObjectRemoval = 512,    // suspicious object
        /// <summary>
        /// All sets the low 16 bits, so it also covers bits that have no named member.
        /// </summary>
        All = 65535   // all of alarms
    }

}
