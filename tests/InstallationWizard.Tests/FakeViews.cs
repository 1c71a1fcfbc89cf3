using System.Collections.Concurrent;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using CommonUtilities.ZeroConf;
using InstallationWizard.Interfaces;

namespace InstallationWizard.Tests
{
    /// <summary>
    /// A discovery page without a window: keeps every call the presenter makes, in order.
    /// </summary>
    public class RecordingView : IDiscoveryView
    {
        private readonly ConcurrentDictionary<string, BlockingCollection<object>> _calls = new ConcurrentDictionary<string, BlockingCollection<object>>();

        private void Add(string name, object argument)
        {
            _calls.GetOrAdd(name, n => new BlockingCollection<object>()).Add(argument);
        }

        /// <summary>The argument of the next call with this name, waiting up to 30 s for it.</summary>
        public T Next<T>(string name)
        {
            object argument;
            if (!_calls.GetOrAdd(name, n => new BlockingCollection<object>()).TryTake(out argument, 30000))
                throw new System.TimeoutException(name);
            return (T)argument;
        }

        public void DisplayGeneralMessage(Results message) { Add("DisplayGeneralMessage", message); }
        public void DisplayProgress(Progress progress) { Add("DisplayProgress", progress); }
        public void ReDirectOnCommunicationsError() { Add("ReDirectOnCommunicationsError", null); }
        public void ReportPanelDiscovered(Panel panel) { Add("ReportPanelDiscovered", panel); }
        public void ReportPanelLost(Panel panel) { Add("ReportPanelLost", panel); }
        public void ReportPingStatus(Panel panel) { Add("ReportPingStatus", panel); }
        public void ReportWebserviceConnectionStatus(Panel panel) { Add("ReportWebserviceConnectionStatus", panel); }
    }

    /// <summary>
    /// Stands in for Bonjour discovery: the test reports the services it wants found.
    /// </summary>
    public class TestDiscoveryService : IDiscoveryService
    {
        public DNSServiceBrowser.ReportDevicesFound ReportDevices { get; set; }
        public DNSServiceBrowser.ReportDevicesLost ReportDeviceLost { get; set; }
        public bool MoreComing { get; set; }
        public bool Stopped { get; private set; }

        public Results StartDiscovery(Constants.FILTER_BY_PANEL_TYPE filterByType)
        {
            Stopped = false;
            return new Results();
        }

        public void StopDiscovery()
        {
            Stopped = true;
        }
    }
}
