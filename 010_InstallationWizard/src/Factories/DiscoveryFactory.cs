/*
 * Hands out one shared discovery service, creating the DNS service browser on the first call and
 * returning that same instance afterwards.
 */
using CommonUtilities.Interfaces;
using CommonUtilities.ZeroConf;

namespace InstallationWizard.Factories
{
    class DiscoveryFactory
    {
        /// <summary>
        /// Stays null until the first GetDiscoveryService call fills it.
        /// </summary>
        private static IDiscoveryService _discoveryService = null;

        public static IDiscoveryService GetDiscoveryService()
        {
            if (_discoveryService == null)
            {
                _discoveryService = new DNSServiceBrowser();
            }

            return _discoveryService;
        }


    }
}
