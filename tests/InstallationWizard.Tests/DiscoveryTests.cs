/*
 * Checks panel discovery in the installation wizard. Each test starts the search, feeds the
 * TestDiscoveryService a service by hand and reads the presenter's reports on a RecordingView in
 * order. A found panel only becomes connectable once its web service has been checked: the
 * StandInPanel shared by the class answers that check, while a free local port makes it fail.
 * DiscoveryTime bounds the search, and when it runs out or StopPanelDiscovery is called, a final
 * Progress is reported.
 */
using System;
using CommonUtilities.Data;
using CommonUtilities.Tests;
using CommonUtilities.WebService;
using CommonUtilities.ZeroConf;
using InstallationWizard.Model;
using InstallationWizard.Presenter;
using Xunit;

namespace InstallationWizard.Tests
{
    /// <summary>
    /// Discovery through the presenter: what the discovery service finds becomes a panel on the
    /// view, and the web-service check against the stand-in panel makes it connectable.
    /// </summary>
    public class DiscoveryTests : IClassFixture<StandInPanel>
    {
        private readonly StandInPanel _standIn;
        private readonly RecordingView _view = new RecordingView();
        private readonly TestDiscoveryService _discovery = new TestDiscoveryService();
        private readonly InstallationWizardPresenter _presenter;

        public DiscoveryTests(StandInPanel standIn)
        {
            _standIn = standIn;
            _presenter = new InstallationWizardPresenter(_view, new InstallationWizardModel(new ElrevexClientWrapper(), _discovery));
            // One second keeps the first test short, and that search's final DisplayProgress is
            // awaited last.
            _presenter.DiscoveryTime = TimeSpan.FromSeconds(1);
        }

        [Fact]
        public void FoundPanelIsReportedAndItsWebServiceChecked()
        {
            Assert.True(_presenter.StartPanelDiscovery().Success);
            // The test expects the MAC address to come from between the parentheses of the service
            // name. Port 0 is passed, while Address carries the StandInPanel's full address.
            Service service = new Service("TruPortal(0020485300AA)", "_http._tcp", "local.", 0);
            service.Address = _standIn.Address;
            _discovery.ReportDevices(service);

            Panel found = _view.Next<Panel>("ReportPanelDiscovered");
            Assert.Equal("0020485300AA", found.MacAddress);
            Assert.True(found.IPAddressExists(_standIn.Address));
            // Discovery alone does not make a panel connectable; the web-service check below must
            // succeed first.
            Assert.False(found.CanConnectToWebService());

            // As the discovery page does: ping the address, then check the web service of the pinged panel.
            _presenter.ICMPPing(found.SelectedIPAddress, found.Description);
            Panel pinged = _view.Next<Panel>("ReportPingStatus");
            Assert.True(pinged.PingResults);
            Assert.Equal(found.Description, pinged.Description);

            _presenter.CheckWebServiceConnection(pinged);
            Panel checkedPanel = _view.Next<Panel>("ReportWebserviceConnectionStatus");
            Assert.Equal("1.0.612", checkedPanel.FirmwareVersion);
            Assert.False(checkedPanel.IsSSLEnabled);
            // The check's success is asserted on found, the object discovery reported, and not
            // only on the returned copy.
            Assert.True(found.CanConnectToWebService());

            // The final Progress comes only after the one-second search has ended, and Stopped
            // shows that the presenter stopped the discovery service itself.
            Progress progress = _view.Next<Progress>("DisplayProgress");
            Assert.True(progress.Complete);
            Assert.False(progress.Canceled);
            Assert.True(_discovery.Stopped);
        }

        [Fact]
        public void PanelWithoutWebServiceIsNotConnectable()
        {
            _presenter.StartPanelDiscovery();
            Service service = new Service("TruPortal(0020485300BB)", "_http._tcp", "local.", 0);
            // FreePort gives a port nothing listens on, so the check fails and FirmwareVersion
            // stays empty.
            service.Address = "127.0.0.1:" + StandInPanel.FreePort();
            _discovery.ReportDevices(service);

            Panel found = _view.Next<Panel>("ReportPanelDiscovered");
            _presenter.CheckWebServiceConnection(found);
            Panel checkedPanel = _view.Next<Panel>("ReportWebserviceConnectionStatus");
            Assert.Equal(string.Empty, checkedPanel.FirmwareVersion);
            Assert.False(found.CanConnectToWebService());
        }

        [Fact]
        public void StoppedSearchIsReportedCanceled()
        {
            // A long search time makes sure the Progress that follows comes from
            // StopPanelDiscovery, flagged Canceled, and not from the timer.
            _presenter.DiscoveryTime = TimeSpan.FromSeconds(30);
            _presenter.StartPanelDiscovery();
            _presenter.StopPanelDiscovery();

            Progress progress = _view.Next<Progress>("DisplayProgress");
            Assert.True(progress.Complete);
            Assert.True(progress.Canceled);
        }
    }
}
