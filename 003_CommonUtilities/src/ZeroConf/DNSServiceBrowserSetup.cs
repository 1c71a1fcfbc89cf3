/*
 * Prepares and tears down the DNS-SD objects one panel search uses, as part of the
 * DNSServiceBrowser class. Initialize picks the service-name filter for the panel type, clears the
 * MAC lists and hooks five Bonjour events to this browser's handlers. These must be hooked before
 * a search starts so results reach those handlers. Dispose unhooks the same handlers, stops the
 * service and drops every reference, so a later search must call Initialize again.
 */
using Bonjour;

using CommonUtilities.Data;

using System;
using System.Collections.Generic;

namespace CommonUtilities.ZeroConf
{
    public partial class DNSServiceBrowser
    {
        /// <summary>
        /// Sets the name filter for the panel type and creates the DNS-SD service and event manager
        /// whose events call this browser back.
        /// </summary>
        private void Initialize(Constants.FILTER_BY_PANEL_TYPE filterByType)
        {
            switch (filterByType)
            {
                case Constants.FILTER_BY_PANEL_TYPE.TRUPORTAL:
                    _panelFilter = Constants.TRUPORTAL;
                    break;
                case Constants.FILTER_BY_PANEL_TYPE.GOENTRY:
                    _panelFilter = Constants.GOENTRY;
                    break;
                // Any type other than TruPortal or GoEntry, including new enum values, filters for
                // NGP.
                default:
                    _panelFilter = Constants.NGP;
                    break;
            }

            // New lists each time, so no MACs from an earlier search carry over.
            _resolveByMAC = new List<string>();
            _resolvedByMAC = new List<string>();

            _service = new DNSSDService();
            _eventManager = new DNSSDEventManager();
            // Each handler is a method of this browser; the event manager holds these delegates
            // and so keeps the browser reachable until they are removed.
            _eventManager.ServiceFound += new _IDNSSDEvents_ServiceFoundEventHandler(ServiceFound);
            _eventManager.ServiceLost += new _IDNSSDEvents_ServiceLostEventHandler(ServiceLost);
            _eventManager.ServiceResolved += new _IDNSSDEvents_ServiceResolvedEventHandler(ServiceResolved);
            _eventManager.AddressFound += new _IDNSSDEvents_AddressFoundEventHandler(AddressFound);
            _eventManager.OperationFailed += new _IDNSSDEvents_OperationFailedEventHandler(OperationFailed);
        }

        /// <summary>
        /// Unhooks the events and drops the DNS-SD objects of the last search.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Called with false, it releases nothing and leaves every field as it is.
            if (disposing)
            {
                if (_eventManager != null)
                {
                    // Handlers come off before the reference is dropped, so late events can't call
                    // back into a disposed browser.
                    _eventManager.ServiceFound -= ServiceFound;
                    _eventManager.ServiceLost -= ServiceLost;
                    _eventManager.ServiceResolved -= ServiceResolved;
                    _eventManager.AddressFound -= AddressFound;
                    _eventManager.OperationFailed -= OperationFailed;
                    _eventManager = null;
                }

                if (_service != null)
                {
                    // Stops the DNS-SD service before the reference is dropped.
                    _service.Stop();
                    _service = null;
                }

                // The browser and resolver are only let go here, with no call to stop them.
                _browser = null;
                _resolver = null;
            }
        }
    }
}
