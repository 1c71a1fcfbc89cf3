using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using CommonUtilities.Branding;
using CommonUtilities.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.General;
using CommonUtilities.Interfaces;
using CommonUtilities.ZeroConf;
using InstallationWizard.Data;
using InstallationWizard.Interfaces;
using InstallationWizard.Model;
using log4net;

namespace InstallationWizard.Presenter
{
    /// <summary>
    /// Mediates between the wizard pages and the model. Discovery, pings, web-service checks and
    /// login run on worker threads and report back to the current view.
    /// </summary>
    public class InstallationWizardPresenter
    {
        private static BrandingConfiguration _brandingConfiguration = null;

        private ILog _diag;
        private IView _view;
        private InstallationWizardModel _model;

        /// <summary>
        /// Panels reported by the discovery service in this search, one per service name, holding
        /// every address the panel was found at. The view lists these same objects.
        /// </summary>
        private readonly List<Panel> _panelsDiscovered = new List<Panel>();

        /// <summary>
        /// Set by StopPanelDiscovery to end the current search before its time is up.
        /// </summary>
        private ManualResetEvent _stopDiscovery = new ManualResetEvent(false);

        public InstallationWizardPresenter(IView view, InstallationWizardModel model)
        {
            _diag = Logger.Create(this);
            _view = view;
            _model = model;
            DiscoveryTime = TimeSpan.FromSeconds(15);
        }

        public IView View
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// The resources panels use for their status texts.
        /// </summary>
        public InstallationWizardModel Model
        {
            get { return _model; }
        }

        public Constants.FILTER_BY_PANEL_TYPE FilterByPanelType { get; set; }

        public bool UseDefaultProxy { get; set; }

        /// <summary>
        /// How long a search runs before it is reported complete.
        /// </summary>
        public TimeSpan DiscoveryTime { get; set; }

        public static BrandingMetaData LoadMetadataConfiguration()
        {
            // The branding configuration is read once per process.
            if (_brandingConfiguration == null)
            {
                _brandingConfiguration = new BrandingConfiguration();
                BrandingConfiguration.SetTruPortalNeutralDefaults();
                _brandingConfiguration.ReadMetaDataConfiguration();
            }

            return BrandingConfiguration.GetBranding;
        }

        #region Discovery

        /// <summary>
        /// Starts a search. Panels are reported through IDiscoveryView.ReportPanelDiscovered; when
        /// the search time is up, or StopPanelDiscovery is called, a complete progress (canceled
        /// when stopped) is reported. A failure to start is shown through DisplayGeneralMessage.
        /// </summary>
        public Results StartPanelDiscovery()
        {
            lock (_panelsDiscovered)
            {
                _panelsDiscovered.Clear();
            }

            ManualResetEvent stopDiscovery = new ManualResetEvent(false);
            _stopDiscovery = stopDiscovery;
            Thread discoveryThread = new Thread(() => DiscoveryThread(stopDiscovery));
            discoveryThread.IsBackground = true;
            discoveryThread.Start();

            Results results = _model.StartDiscovery(FilterByPanelType, ServiceFound, ServiceLost);
            if (!results.Success)
            {
                _diag.Warn(string.Format("Discovery did not start. Error - {0}", results.Message));
                _view.DisplayGeneralMessage(results);
            }

            return results;
        }

        /// <summary>
        /// Ends the current search; the search thread then reports it complete and canceled.
        /// </summary>
        public void StopPanelDiscovery()
        {
            _stopDiscovery.Set();
            _model.StopDiscovery();
        }

        private void DiscoveryThread(ManualResetEvent stopDiscovery)
        {
            bool canceled = stopDiscovery.WaitOne(DiscoveryTime);
            if (!canceled)
            {
                _model.StopDiscovery();
            }

            Progress progress = new Progress(true);
            progress.Canceled = canceled;
            _view.DisplayProgress(progress);
        }

        private void ServiceFound(Service service)
        {
            Panel panel;
            lock (_panelsDiscovered)
            {
                panel = _panelsDiscovered.Find(p => p.Name == service.Name);
                if (panel == null)
                {
                    panel = new Panel(_model);
                    panel.Name = service.Name;
                    panel.Description = service.Name;
                    // Service names carry the MAC address in parentheses, e.g. NGP534B-1AA01F(002048534B341AA01F).
                    string[] nameSplit = service.Name.Split('(', ')');
                    if (nameSplit.Length > 1)
                    {
                        panel.MacAddress = nameSplit[1];
                    }
                    _panelsDiscovered.Add(panel);
                }

                panel.SelectedIPAddress = service.Address;
            }

            _diag.Info(string.Format("Panel {0} found at {1}.", service.Name, service.Address));
            DiscoveryView.ReportPanelDiscovered(panel);
        }

        private void ServiceLost(Service service)
        {
            Panel panel;
            lock (_panelsDiscovered)
            {
                panel = _panelsDiscovered.Find(p => p.Name == service.Name);
                _panelsDiscovered.Remove(panel);
            }

            if (panel != null)
            {
                DiscoveryView.ReportPanelLost(panel);
            }
        }

        private IDiscoveryView DiscoveryView
        {
            get { return (IDiscoveryView)_view; }
        }

        private Panel FindPanel(string description, string ipAddress)
        {
            lock (_panelsDiscovered)
            {
                return _panelsDiscovered.Find(p => p.Description == description && p.IPAddressExists(ipAddress));
            }
        }

        /// <summary>
        /// Pings the address on a worker thread and reports the result through ReportPingStatus.
        /// </summary>
        public void ICMPPing(string ipAddress, string description)
        {
            Thread pingThread = new Thread(() =>
            {
                Panel panel = new Panel(_model);
                panel.Description = description;
                panel.SelectedIPAddress = ipAddress;
                panel.PingResults = _model.PerformICMPPing(ipAddress);
                DiscoveryView.ReportPingStatus(panel);
            });
            pingThread.IsBackground = true;
            pingThread.Start();
        }

        /// <summary>
        /// Checks the web service at the panel's selected address on a worker thread. The result
        /// is recorded on the discovered panel and on the given one, which is then reported
        /// through ReportWebserviceConnectionStatus.
        /// </summary>
        public void CheckWebServiceConnection(Panel panel)
        {
            string ipAddress = panel.SelectedIPAddress;
            Thread checkThread = new Thread(() =>
            {
                Panel discovered = FindPanel(panel.Description, ipAddress);
                string status = _model.CheckWebServiceConnection(panel, ipAddress, UseDefaultProxy);
                if (discovered != null && discovered != panel)
                {
                    discovered.IsSSLEnabled = panel.IsSSLEnabled;
                    discovered.UpdateWSStatus(status, ipAddress);
                }

                DiscoveryView.ReportWebserviceConnectionStatus(panel);
            });
            checkThread.IsBackground = true;
            checkThread.Start();
        }

        /// <summary>
        /// Logs this machine's addresses, to tell a discovery that found nothing on a network
        /// without a usable address from one that found no panels.
        /// </summary>
        public void DiagnoseNetwork()
        {
            IPAddress[] addresses = DiagnoseDiscovery.GetThisMachinesIPAddresses();
            if (addresses == null || addresses.Length == 0)
            {
                _diag.Warn("No network address found on this machine. Check the network connections.");
                return;
            }

            foreach (IPAddress address in addresses)
            {
                _diag.Info(string.Format("This machine has the address {0}.", address));
            }
        }

        #endregion

        #region Login, date and time, network

        /// <summary>
        /// Logs in on a worker thread. Success is reported as a complete progress; a failure as a
        /// general message.
        /// </summary>
        public void LoginAsync(Login login, Panel panel)
        {
            panel.SetResources = _model;
            login.Panel = panel;
            Thread loginThread = new Thread(() =>
            {
                Results results = _model.Login(login, UseDefaultProxy);
                if (results.Success)
                {
                    _view.DisplayProgress(new Progress(true));
                }
                else
                {
                    _view.DisplayGeneralMessage(results);
                }
            });
            loginThread.IsBackground = true;
            loginThread.Start();
        }

        public PanelRevisionInfo GetPanelDateTime()
        {
            return _model.GetPanelDateTime();
        }

        public Results ModifyPanelDateTime(DateTime dateTime, int timeZone)
        {
            return _model.ModifyPanelDateTime(dateTime, timeZone);
        }

        public NetworkConfiguration GetNetworkConfiguration()
        {
            return _model.GetNetworkConfiguration();
        }

        public Results ModifyNetworkConfiguration(NetworkConfiguration networkConfiguration)
        {
            return _model.ModifyNetworkConfiguration(networkConfiguration);
        }

        #endregion
    }
}
