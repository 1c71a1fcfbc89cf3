/*
 * TVR10 camera configuration holder. The parameterless constructor builds empty SDK record,
 * compression and picture structures. The other constructor takes its data from the device
 * configuration and channel through the base.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// TVR10 camera configuration.
    /// </summary>
    /// 
    public class Tvr10ConfigurationCameraInterop : ConfigurationCameraInterop
    {
         // constructors //////////////////////////////////////////////////////////
        public Tvr10ConfigurationCameraInterop()
        {
            _dvrRecord = new NET_DVR_RECORD();
            _compressionConfig = new NET_DVR_COMPRESSIONCFG_V30();
            _pictureConfig = new NET_DVR_PICCFG_EX();
            // Starts with no text overlays.
            _textOverlayConfig = new List<CameraTextOverlay>();
        }

        public Tvr10ConfigurationCameraInterop(ConfigurationDeviceInterop configurationInfo, int channelIndex)
            : base(configurationInfo, channelIndex)
        {
        }
    }
}
