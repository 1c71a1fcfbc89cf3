using System.Net.NetworkInformation;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using CommonUtilities.ZeroConf;
using System.Threading;

namespace CommonUtilities.MockClasses
{
    public class MockDiscoveryService : IDiscoveryService
    {
        private DNSServiceBrowser.ReportDevicesFound _reportDevices;
        private DNSServiceBrowser.ReportDevicesLost _reportDeviceLost;
        /// <summary>
        /// Static, so every instance shares one flag; starting or stopping one mock changes
        /// MoreComing as seen through all of them.
        /// </summary>
        private static bool _moreComing = false;

        #region IDiscoveryService members

        public DNSServiceBrowser.ReportDevicesFound ReportDevices 
        {
            set { _reportDevices = value; }
            get { return _reportDevices; } 
        }

        public DNSServiceBrowser.ReportDevicesLost ReportDeviceLost 
        { 
            set { _reportDeviceLost = value; }
            get { return _reportDeviceLost; } 
        }

        public bool MoreComing 
        { 
            set { _moreComing = value; }
            get { return _moreComing; } 
        }

        // 
        // Start the mock discovery process that will run in a separate thread
        // 
        public Results StartDiscovery(Constants.FILTER_BY_PANEL_TYPE filterByType)
        {
            // indicate that something is coming
            _moreComing = true;
            // we just return success since the mock is pretty simple
            Results results = new Results();
            results.Success = true;

            // The thread is not a background thread, so it keeps the process alive until the final
            // sleep ends even after StopDiscovery.
            Thread t = new Thread(DiscoveryThread);
            t.Start();

            return results;
        }

        // stop the discovery process, just stub for this mock
        public void StopDiscovery()
        {
            _moreComing = false;
        }

        // 
        // Discovery thread used to simulate delays in progrgessive 
        // discovery.
        // 
        private void DiscoveryThread()
        {
            // first call comes with real data that the test will actually check
            Service service = new Service("goEntry:NGP00034568(00-1C-23-46-D0-7C)", "http", "PRIDEVIO", 0);
            // ReportDevices is invoked on this worker thread and must be set before
            // StartDiscovery, or the call throws a null reference.
            service.HostName = "NGP00034568.local";
            service.Address = "169.254.1.200";
            // report back 
            ReportDevices(service);

            // sleep, if this were a real service there would be a delay in when the services would be
            // returned
            Thread.Sleep(2000);

            // another device found with the same MAC address (this one is just a more correct network)
            service = new Service("goEntry:NGP00034568(00-1C-23-46-D0-7C)", "http", "PRIDEVIO", 0);
            service.HostName = "NGP00034568.local";
            service.Address = "192.254.1.11";
            // report back 
            ReportDevices(service);

            // sleep, if this were a real service there would be a delay in when the services would be
            // returned
            Thread.Sleep(2000);


            // another device found
            service = new Service("goEntry:NGP00034568(00-1C-23-46-D0-66)", "http", "PRIDEVIO", 0);
            service.HostName = "NGP00034333.local";
            service.Address = "10.113.25.130";
            // report back 
            ReportDevices(service);

            // sleep - just to make things mimic actual service discovery
            Thread.Sleep(10000);

            // we are done
            _moreComing = false;
        }
        #endregion
    }
}
