/*
 * Holds one camera's native configuration for this device family. The parameterless constructor
 * starts with empty V30 record and compression structures, the family's own picture structure and
 * an empty text-overlay list. The other constructor leaves the setup to the base class.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR2ConfigurationCameraInterop : ConfigurationCameraInterop
    {
        public TvrR2ConfigurationCameraInterop()
            : base()
        {
            _dvrRecord = new NET_DVR_RECORD_V30();
            _compressionConfig = new NET_DVR_COMPRESSIONCFG_V30();
            _pictureConfig = new TVRR2_NET_DVR_PICCFG_V30();
            _textOverlayConfig = new List<CameraTextOverlay>();
        }

        public TvrR2ConfigurationCameraInterop(ConfigurationDeviceInterop configurationInfo, int channelIndex)
            : base(configurationInfo, channelIndex)
        {
        }
    }

}
