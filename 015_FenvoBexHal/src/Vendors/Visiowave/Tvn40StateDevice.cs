/*
 * Holds the VOS configuration state for one device: one working configuration plus a cache of
 * configurations fetched during discovery, keyed by IP address. GetConfigurationFromDevice fetches
 * a configuration and stores it in one place or the other depending on its discovery flag. The two
 * helpers convert a configuration to and from XML.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using FenvoBex.Hal.Vendors.Visiowave;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class Tvn40StateDevice
    {
       
        public Device Device
        {
            get { return _device; }
        }


        public Dictionary<string, VisioWaveConfiguration> Discovery105Configuration
        {
            get { return _discovery105Configuration; }
            set { _discovery105Configuration = value; }
        }

        public VisioWaveConfiguration VosConfig
        {
            get { return _vosConfig; }
            set { _vosConfig = value; }
        }


        public Tvn40StateDevice(Device device)
        {
            // The cache starts empty, so Discovery105Configuration is null only if a caller sets
            // it so.
            _discovery105Configuration = new Dictionary<string, VisioWaveConfiguration>();
            _device = device;
        }

        /// <summary>
        /// Fetches the configuration and its raw XML through Tvn40DriverUtilities; a discovery
        /// fetch adds or replaces the entry for that IP and leaves VosConfig alone, while any other
        /// fetch replaces VosConfig. The fetched object is returned in both cases.
        /// </summary>
        public VisioWaveConfiguration GetConfigurationFromDevice(string ip, int port, bool isDiscovery, out string xmlData)
        {
            xmlData = string.Empty;
            VisioWaveConfiguration configData = Tvn40DriverUtilities.GetVosConfig(ip, port, out xmlData);

            if (isDiscovery)
            {
                if (_discovery105Configuration.ContainsKey(ip))
                {
                    _discovery105Configuration[ip] = configData;
                }
                else
                {
                    _discovery105Configuration.Add(ip, configData);
                }
            }
            else
            {
                _vosConfig = configData;
            }
            return configData;
        }

        private Device _device;
        private Dictionary<string, VisioWaveConfiguration> _discovery105Configuration;
        private VisioWaveConfiguration _vosConfig;

        #region Misc Methods

        /// <summary>
        /// Serializes through ConfigUtilities using the VisioWaveConfiguration type; XmlToVosConfig
        /// is the reverse step and casts its result back to that type.
        /// </summary>
        public string VosConfigurationToXml(VisioWaveConfiguration config)
        {
            return ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
        }

        public VisioWaveConfiguration XmlToVosConfig(string xml)
        {
            return (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), xml);
        }
        #endregion
    }
}
