/*
 * Runs the wizard step that finds panels on the network and lets the user pick one. Discovery,
 * ping and web service results come from the presenter, often on worker threads, and each report
 * method re-invokes itself on the list view's dispatcher before it touches the UI. A discovered
 * panel is added to the list and pinged. A good ping raises _webserviceCheckCount and requests a
 * web service check, and the report for that check lowers the count again. The final steps
 * (stopping the animation, the closing status text, re-enabling buttons) wait until progress is
 * complete and the count is back to zero, and Next is enabled only for a selected panel that
 * passes the connection and firmware checks.
 */
using InstallationWizard.ViewHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using log4net;
using CommonUtilities.Data;
using InstallationWizard.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.General;
using CommonUtilities.ProgressImage;
using InstallationWizard.Presenter;
using CommonUtilities.Interfaces;
using InstallationWizard.Factories;
using InstallationWizard.Interfaces;
using InstallationWizard.Resources;
using System.Threading;
using Panel = CommonUtilities.Data.Panel;


namespace InstallationWizard.Views
{
    public partial class DiscoveryPage : Page, IView, IDiscoveryView
    {
        /// <summary>
        /// Row data for a conflict table, holding a panel's description, addresses and its ping and
        /// web service state.
        /// </summary>
        public class TableConflictData
        {
            private bool _ping;
            private string _pingStatus;

            public string Description { get; set; }
            public string MacAddress { get; set; }
            public string IPAddresses { get; set; }
            public string WSStatus { get; set; }
            public bool BPing
            {
                get { return _ping; }
                set { _ping = value; }
            }

            /// <summary>
            /// Picks the icon file from the ping result: true gives "Success.ico" and false gives
            /// "Failed.ico".
            /// </summary>
            public string PingImage
            {
                get { return _ping ? "Success.ico" : "Failed.ico"; }
            }

            public string PingStatus
            {
                get { return _pingStatus; }
                set { _pingStatus = value; }
            }
        }

        private ILog _diag;
        /// <summary>
        /// Holds a reference to this page so the worker thread in SelectPanelThread can reach it.
        /// </summary>
        private DiscoveryPage _this;
        private readonly ObservableCollection<Panel> _tableConflictCollection = new ObservableCollection<Panel>();
        private ListViewHighlightedSelection<Panel> _listViewHighlightedSelection;
        private InstallationWizardPresenter _presenter;
        private GifAnimation _gifAnimation;
        /// <summary>
        /// Set once a progress report says discovery is complete, and cleared again before each new
        /// search.
        /// </summary>
        private bool _pingingComplete;
        /// <summary>
        /// Decides whether the search button stops the current run or starts a new one.
        /// </summary>
        private bool _searching;
        /// <summary>
        /// Counts the web service checks that have been requested but not yet reported. Each good
        /// ping adds one and each connection report takes one away, and completion waits for zero.
        /// </summary>
        private int _webserviceCheckCount;

        public DiscoveryPage()
        {
            this.InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Registers the page with the main frame and disables Back and Next until discovery has
        /// results.
        /// </summary>
        private void Initialize()
        {
            _this = this;
            _searching = false;

            _listViewHighlightedSelection = new ListViewHighlightedSelection<Panel>(_hardwareListView);

            _diag = Logger.Create(this);
            _presenter = PresenterFactory.GetPresenter(this);

            MainFramePage.DiscoveryPage = this;
            MainFramePage.NextButtonIsEnabled = false;
            MainFramePage.BackButtonIsEnabled = false;
            MainFramePage.CurrentView = InstallationWizardConstants.PANEL_DISCOVERY_VIEW;

            // When the list builds its item containers again, the highlight is redrawn for them.
            _hardwareListView.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
        }

        /// <summary>
        /// Clears the searching flag and asks the presenter to stop discovery, if a presenter
        /// exists.
        /// </summary>
        public void StopSearch()
        {
            _searching = false;
            if (_presenter != null)
            {
                _presenter.StopPanelDiscovery();
            }
        }

        /// <summary>
        /// Stops the search and leaves the search button disabled and labelled Search; callers that
        /// finish a run enable it again afterwards.
        /// </summary>
        private void Stop()
        {
            if (! _hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => Stop()));
            }
            else
            {
                StopSearch();
                _discoverySearchButton.IsEnabled = false;
                _discoverySearchButton.Content = StringResources.Search;
            }
        }

        /// <summary>
        /// Creates the animation on first use, so AnimationStop relies on this having run. It also
        /// marks the page as searching.
        /// </summary>
        private void StartWaitAnimation()
        {
            if (_gifAnimation == null)
            {
                _gifAnimation = new GifAnimation();
            }

            _searching = true;       
            _gifAnimation.SetImage(waitImage);
            _gifAnimation.Start();
        }

        /// <summary>
        /// Clears the list before a new discovery, unlike the path taken on page load. The button
        /// reads Stop only if the presenter reports that discovery started.
        /// </summary>
        private void Search()
        {
            StartWaitAnimation();

            _autoDiscoveryTextBlock.Text = StringResources.AutoDiscoveringPanels;

            _hardwareListView.Items.Clear();

            var results = _presenter.StartPanelDiscovery();
            if (results.Success)
            {
                _discoverySearchButton.Content = StringResources.Stop;
            }

            MainFramePage.BackButtonIsEnabled = false;
            MainFramePage.NextButtonIsEnabled = false;
        }

        /// <summary>
        /// The same button toggles between stopping and starting, based on _searching.
        /// </summary>
        private void OnDiscoverySearchButton_Click(object sender, RoutedEventArgs e)
        {
            if (_searching)
            {
                Stop();
                _autoDiscoveryTextBlock.Text = StringResources.Stopping;
            }
            else
            {
                MainFramePage.NextButtonIsEnabled = false;
                // The counter and the completion flag are reset so that values left from the
                // previous run cannot hold back or trigger completion.
                _webserviceCheckCount = 0;
                _pingingComplete = false;
                Search();
            }
        }

        /// <summary>
        /// The new thread only marshals StartPanelDiscoveryThread back to the UI dispatcher, so
        /// discovery itself starts on the UI thread once the Loaded handler has returned.
        /// </summary>
        private void OnDiscoveryPageLoaded(object sender, RoutedEventArgs e)
        {
            _discoverySearchButton.Content = StringResources.Stop;
            _webserviceCheckCount = 0;
            _pingingComplete = false;
            Thread discoveryThread = new Thread(StartPanelDiscoveryThread);           
            discoveryThread.Start();         
        }      

        public void StartPanelDiscoveryThread()
        {
            if (!_hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => StartPanelDiscoveryThread()));
            }
            else
            {
                 StartWaitAnimation();
                _presenter.StartPanelDiscovery();
            }
        }

        /// <summary>
        /// Returns the same collection instance on every call, since the field is readonly.
        /// </summary>
        public ObservableCollection<Panel> TableConflictCollection
        {
            get { return _tableConflictCollection; }
        }

        /// <summary>
        /// Runs on the UI thread through DisplayProgress.
        /// </summary>
        private void UpdateProgressBar(Progress progress)
        {           
            if (progress.Complete)
            {
                _pingingComplete = true;
                // The closing steps run here only if no web service checks are pending. Otherwise
                // ReportWebserviceConnectionStatus finishes the run when the last check comes in.
                if (_gifAnimation != null && _webserviceCheckCount == 0)
                {
                    UpdateNextIfSelectedPanelAccessable();
                    AnimationStop();
                    DisplayDiscoveryCompleteMsg();
                }

                // A canceled run stops the animation and shows the canceled text, which replaces
                // any completion text set just above.
                if (progress.Canceled)
                {
                    AnimationStop();
                    _autoDiscoveryTextBlock.Text = StringResources.SearchCanceled;
                }

                // If the list is still empty here, the completion step above did not run, because
                // that step adds a placeholder row whenever it finds no devices.
                if (_hardwareListView.Items.Count == 0)
                {
                    _presenter.DiagnoseNetwork();
                }

                // This comes after AnimationStop, because Stop disables the search button and it
                // has to be enabled again.
                MainFramePage.BackButtonIsEnabled = _discoverySearchButton.IsEnabled = true;
            }
            else
            {
                // A progress report that is not complete also stops the animation and shows the
                // completion message.
                AnimationStop();
                DisplayDiscoveryCompleteMsg();
                _discoverySearchButton.IsEnabled = true;
                MainFramePage.BackButtonIsEnabled = true;
            }
        }

        /// <summary>
        /// When nothing was found, a Panel with the "no devices" description is added as a visible
        /// row, and network diagnostics are started. That row makes the item count 1 from then on.
        /// </summary>
        private void DisplayDiscoveryCompleteMsg()
        {
            _autoDiscoveryTextBlock.Text = StringResources.AutoDiscoveryComplete;

            if (_hardwareListView.Items.Count == 0)
            {
                _autoDiscoveryTextBlock.Text = StringResources.AutoDiscoveryCompleteNoDevicesFound;
                var panel = new Panel(_presenter.Model);
                panel.Description = StringResources.NoDevicesFound;
                _hardwareListView.Items.Add(panel);
                _presenter.DiagnoseNetwork();
            }
        }

        #region IDiscoveryView Members

        /// <summary>
        /// Marshals the report to the list view's dispatcher and blocks the calling thread until
        /// UpdateProgressBar has run.
        /// </summary>
        public void DisplayProgress(Progress progress)
        {
            if (!_hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => DisplayProgress(progress)));
            }
            else
            {
                UpdateProgressBar(progress);
            }
        }

        public void DisplayGeneralMessage(Results results)
        {
            // For the BONJOUR_NOT_INSTALLED code the user is offered the installer. Yes starts the
            // setup executable with "/qr" and closes the main window, while No and Cancel fall
            // through.
            if (results.MessageCode == Constants.ERROR_MESSAGE_CODE.BONJOUR_NOT_INSTALLED)
            {
                MessageBoxResult result = MessageBox.Show(results.Message, MainFramePage.GetTitle(), MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Yes)
                {
                    _diag.Info("User choose to install bonjour... shutting down the InstallationWizard.");
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = @"..\\Bonjour\BonjourPSSetup.exe";
                    p.StartInfo.Arguments = "/qr";
                    p.Start();
                    MainFrameWindow.CloseMainWindow();
                }
            }
            else
            {
                MessageBox.Show(results.Message, MainFramePage.GetTitle());
            }
          
            // When this is called off the UI thread, the message is also copied into the status
            // text through that block's dispatcher.
            if (!_autoDiscoveryTextBlock.Dispatcher.CheckAccess())
            {
                _autoDiscoveryTextBlock.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>_autoDiscoveryTextBlock.Text = results.Message));
            }

            // Any general message ends the current search.
            Stop();
        }

        public void ReDirectOnCommunicationsError()
        {
        }

        /// <summary>
        /// Accepts only a version of three dot-separated parts. Trailing letters a to e are trimmed
        /// from the build part, so "1.0.12b" gives build 12. Only major 1 with minor 0 is compared
        /// with the minimum build, so "1.0.12b" fails if the minimum is above 12, while "2.0.5"
        /// passes. A null version, or one without three parts, fails. A part that is not numeric
        /// makes Convert.ToInt32 throw.
        /// </summary>
        private static bool IsApplicationVersionOk(Panel selectedPanel)
        {
            int iMajor;
            int iMinor;
            int firmwareMinVersion = Constants.MINIMUM_WEBSERVICE_VERSION;
            int iBuild = 0;
            bool isMinimumVersion = false;
            char[] trimChars = { 'a', 'b', 'c', 'd', 'e'  };
           
            if (selectedPanel.FirmwareVersion != null)
            {
               string[] versionStr = selectedPanel.FirmwareVersion.Split('.');
               if (versionStr.Length == 3)
               {
                   isMinimumVersion = true;
                   iMajor = Convert.ToInt32(versionStr[0]);
                   iMinor = Convert.ToInt32(versionStr[1]);
                   iBuild = Convert.ToInt32(versionStr[2].TrimEnd(trimChars));

                   if (iMajor == 1 && iMinor == 0 && iBuild < firmwareMinVersion)
                        isMinimumVersion = false;
               }
            }
          
            return isMinimumVersion;
        }

        /// <summary>
        /// The assignment inside the condition records each panel's result, and the loop stops at
        /// the first panel that can connect. An empty list returns false.
        /// </summary>
        private bool AtLeastOnePanelCanConnectToWebService()
        {
            bool found = false;
          
            foreach (Panel panel in _hardwareListView.Items)
            {
                if (found = panel.CanConnectToWebService())
                    break;
            }
            return found;
        }
        /// <summary>
        /// Next is enabled only when the selected panel can reach its web service, pinging is
        /// complete and no checks are pending. If the firmware is too old, a message about the
        /// minimum version is shown instead. The method never disables Next, so callers that need
        /// it off set that first.
        /// </summary>
        private void UpdateNextIfSelectedPanelAccessable()
        {
            var panel = _hardwareListView.SelectedItem as Panel;
            if (panel != null && panel.CanConnectToWebService() && _pingingComplete && _webserviceCheckCount == 0) 
            {
                if (IsApplicationVersionOk(panel))
                {
                    MainFramePage.NextButtonIsEnabled = true;
                }
                else
                {
                    _autoDiscoveryTextBlock.Text = string.Format(StringResources.MinimumWebserviceVersion, Constants.MINIMUM_WEBSERVICE_VERSION); 
                }               
            }
        }

        /// <summary>
        /// Matches the list row by description and by whether the row holds the pinged IP address.
        /// Only the first matching row is updated.
        /// </summary>
        public void ReportPingStatus(Panel panel)
        {
            if (! _hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => ReportPingStatus(panel)));
            }
            else
            {
                for (int i = 0; i < _hardwareListView.Items.Count; ++i)
                {
                    var item = _hardwareListView.Items[i] as Panel;
                    if (item.Description.CompareTo(panel.Description) == 0 && item.IPAddressExists(panel.SelectedIPAddress))
                    {
                        UpdateNextIfSelectedPanelAccessable();
                        item.PingResults = panel.PingResults;

                        if (panel.PingResults)
                        {
                            item.UpdatePingStatus(panel.PingResults, StringResources.PingGood, panel.SelectedIPAddress);                           
                            _diag.Info(string.Format("Ping status for ({0}) {1} is {2}", panel.MacAddress, panel.SelectedIPAddress, StringResources.PingGood));
                            _hardwareListView.Items.Refresh();
                            // The count goes up before the check is requested, so it is already
                            // raised when the matching report lowers it.
                            _webserviceCheckCount++;
                            _presenter.CheckWebServiceConnection(panel);
                        }
                        else
                        {
                            // A failed ping also marks the web service state as failed for that
                            // address, and no check is requested, so the count is not raised.
                            item.UpdatePingStatus(panel.PingResults, StringResources.PingFailed, panel.SelectedIPAddress);
                            item.UpdateWSState(EthernetPort.WebserviceStatus.Ping_Failed, panel.SelectedIPAddress);
                            _diag.Info(string.Format("Ping status for ({0}) {1} is {2}", panel.MacAddress, panel.SelectedIPAddress, StringResources.PingFailed));
                            _hardwareListView.Items.Refresh();
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the reported firmware version onto the matching row, then lowers the pending
        /// count. The count is lowered even when no row matches.
        /// </summary>
        public void ReportWebserviceConnectionStatus(Panel panel)
        {
             if (!_hardwareListView.Dispatcher.CheckAccess())
             {
                 _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => ReportWebserviceConnectionStatus(panel)));
             }
             else
             {   
                for (int i = 0; i < _hardwareListView.Items.Count; ++i)
                {
                    var item = _hardwareListView.Items[i] as Panel;                    
                    if (item.Description.CompareTo(panel.Description) == 0 && item.IPAddressExists(panel.SelectedIPAddress))
                    {                     
                        // An empty reported version keeps the version already stored on the row.
                        if (panel.FirmwareVersion.Length > 0)
                            item.FirmwareVersion = panel.FirmwareVersion;
                        
                        _diag.Info(string.Format("Webservice connection for {0} can connect = {1}, has SSL enabled = {2}.", panel.Name, panel.CanConnectToWebService(), panel.IsSSLEnabled));
                        _hardwareListView.Items.Refresh();
                        break;
                    }
                }

                _webserviceCheckCount--;

                // The run ends here only when this was the last pending check and a complete
                // progress report has already arrived.
                if (_gifAnimation != null && _webserviceCheckCount == 0 && _pingingComplete)
                {
                    UpdateNextIfSelectedPanelAccessable();
                    if (AtLeastOnePanelCanConnectToWebService()) 
                    {
                        _autoDiscoveryTextBlock.Text = StringResources.AutoDiscoveryCompleteWithInstructions;
                        // With exactly one row, it is selected from a worker thread that marshals
                        // back to the UI. The selection change then runs OnPanelSelectionChanged,
                        // which may enable Next.
                        if (_hardwareListView.Items.Count == 1)
                        {
                            var hThread = new Thread(this.SelectPanelThread);
                            hThread.Start();
                         }
                   }
                    else
                        _autoDiscoveryTextBlock.Text = StringResources.AutoDiscoveryComplete;

                    AnimationStop();
                    MainFramePage.BackButtonIsEnabled = _discoverySearchButton.IsEnabled = true;
                }
            }
        }
     
        /// <summary>
        /// Marks the search as ended, stops discovery through Stop, and resets the button label. It
        /// expects _gifAnimation to have been created by StartWaitAnimation.
        /// </summary>
        private void AnimationStop()
        {
            _searching = false;
            Stop();

            _discoverySearchButton.Content = StringResources.Search;

            _gifAnimation.Stop();
        }

        /// <summary>
        /// Avoids duplicate rows by matching on Name. An existing row is only refreshed and is not
        /// replaced with the new object. A ping is issued either way, using the incoming panel's
        /// address and description.
        /// </summary>
        private void AddPanelDiscovered(Panel panel)
        {
            var newPanel = true;

            if (_hardwareListView.Items.Count > 0)
            {
                UpdateNextIfSelectedPanelAccessable();
                var items = _hardwareListView.Items;
                foreach (var item in items)
                {
                    var panelItem = item as Panel;
                    if (panelItem.Name.CompareTo(panel.Name) == 0)
                    {
                        _hardwareListView.Items.Refresh();
                        newPanel = false;
                        break;
                    }

                }
            }

            if (newPanel)
            {
                _diag.Info(string.Format("Add new panel {0} to the list view.", panel.Name));
                _hardwareListView.Items.Add(panel);
            }
            
            _presenter.ICMPPing(panel.SelectedIPAddress, panel.Description);
        }

        /// <summary>
        /// Removes the passed object by the collection's own equality, not by matching Name as
        /// AddPanelDiscovered does.
        /// </summary>
        private void RemovePanelDiscovered(Panel panel)
        {
            string ping = string.Format("Remove panel {0} from the list view.", panel.Name);
            _diag.Info(ping);
            _hardwareListView.Items.Remove(panel);
        }

        /// <summary>
        /// Runs on the thread started by ReportWebserviceConnectionStatus, and the call it makes
        /// hops back to the UI thread.
        /// </summary>
        private void SelectPanelThread()
        {
             _this.SelectOnlyPanel();
        }

        private void SelectOnlyPanel()
        {
            if (!_hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => SelectOnlyPanel()));
            }
            else
            {
                // only one panel see if we can select/validate and start next.
                _hardwareListView.SelectedIndex = 0;
                _hardwareListView.Focus();
            }
        }  
        
        /// <summary>
        /// Marshals to the UI thread, blocking the discovery thread until the panel has been added
        /// and its ping requested.
        /// </summary>
        public void ReportPanelDiscovered(Panel panel)
        {
            if (!_hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => ReportPanelDiscovered(panel)));
            }
            else
            {
                AddPanelDiscovered(panel);
         
            }
        }

        public void ReportPanelLost(Panel panel)
        {
            if (!_hardwareListView.Dispatcher.CheckAccess())
            {
                _hardwareListView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => ReportPanelLost(panel)));
            }
            else
            {
                RemovePanelDiscovered(panel);
            }
        }

        #endregion IDiscoveryView Members

        /// <summary>
        /// Next is switched off first, so it stays off unless UpdateNextIfSelectedPanelAccessable
        /// finds the new selection acceptable. The selection is also handed to the main frame.
        /// </summary>
        private void OnPanelSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MainFramePage.NextButtonIsEnabled = false;
            MainFramePage.PanelSelected = _hardwareListView.SelectedItem as Panel;
            _listViewHighlightedSelection.OnPanelSelectionChanged(e);
            UpdateNextIfSelectedPanelAccessable();
        }

        /// <summary>
        /// Passing -1 redraws the highlight without naming a row index.
        /// </summary>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            _listViewHighlightedSelection.HighlightSelection(-1);
        }
    }
}
