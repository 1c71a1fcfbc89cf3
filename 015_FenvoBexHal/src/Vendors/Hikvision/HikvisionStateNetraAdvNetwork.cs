namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced network state of a Netra recorder: the second and third alarm hosts, telnet, the
    /// RTSP port and the internal PoE switch address.
    /// </summary>
    public class HikvisionStateNetraAdvNetwork
    {
        public string AlarmHost2IpAddress;
        public int? AlarmHost2Port;
        public string AlarmHost3IpAddress;
        public int? AlarmHost3Port;
        public bool IsTelnetSupported;
        public bool? EnableTelnet;
        public int? RtspPort;
        public string PoeIpAddress;

        /// <summary>
        /// Hashing stays reference-based while Equals compares the serialized content.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two states are equal when their serialized XML is the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionStateNetraAdvNetwork other = obj as HikvisionStateNetraAdvNetwork;
            if (other == null)
                return false;

            return ConfigUtilities.GetXML(typeof(HikvisionStateNetraAdvNetwork), other).Equals(ConfigUtilities.GetXML(typeof(HikvisionStateNetraAdvNetwork), this));
        }
    }
}
