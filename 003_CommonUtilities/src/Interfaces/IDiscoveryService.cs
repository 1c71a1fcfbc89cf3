using CommonUtilities.Data;
using CommonUtilities.AcsWebservices;
using CommonUtilities.ZeroConf;
namespace CommonUtilities.Interfaces
{
    /// <summary>
    /// Finds panels on the network and reports found and lost devices through callbacks.
    /// </summary>
    public interface IDiscoveryService
    {
        /// <summary>
        /// Assign these callbacks before StartDiscovery so no reports are missed.
        /// </summary>
        DNSServiceBrowser.ReportDevicesFound ReportDevices { get;  set; }
        DNSServiceBrowser.ReportDevicesLost ReportDeviceLost { get;  set; }

        /// <summary>
        /// Shows whether more results are still expected in the current batch.
        /// </summary>
        bool MoreComing { get; set; }
        /// <summary>
        /// Stops browsing; call it to end a discovery started with StartDiscovery.
        /// </summary>
        void StopDiscovery();
        /// <summary>
        /// This function StartDiscovery() will get network IP by DNSServiceBrowswer's built-in method
        /// to retrieve controller's IP address.
        /// </summary>
        Results StartDiscovery(Constants.FILTER_BY_PANEL_TYPE filterByType);
    }
}
