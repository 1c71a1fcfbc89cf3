
/*
 * Builds a default RTP object from a dynamic capability setting by copying its default protocol
 * text and RTSP port, and falls back to port "554" when no port default is given.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class ConfigurationUtil
    {
        public static RTP GetDefaultRtp(dynamic setting)
        {
            if(setting == null)
            {
                return null;
            }

            RTP localRtp = new RTP
                {
                    Protocol = GetDefaultCapabilityText(setting.Protocol),
                };

            // RTSPPort must be null-checked first, because reading @default from a null dynamic
            // value throws at runtime.
            if (setting.RTSPPort != null && setting.RTSPPort.@default != null)
            {
                localRtp.RTSPPort = setting.RTSPPort.@default.Value;
            }
            else
            {
                localRtp.RTSPPort = 554.ToString();
            }

            return localRtp;

        }
       
    
    }


}
