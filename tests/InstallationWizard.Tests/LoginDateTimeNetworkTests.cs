/*
 * Exercises login, the password change, the panel clock and the network settings of the
 * installation wizard against one StandInPanel owned by a class fixture. The fixture logs in twice
 * with the default credentials: first with a weak new password, whose refusal it keeps, then with
 * NewPassword, after which the panel accepts only that password. Tests read the stored outcomes or
 * call the fixture's logged-in presenter, and Connect builds a separate client to check the panel
 * directly. All tests share this panel, so settings one test sends remain for the others.
 */
using System;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;
using CommonUtilities.Tests;
using CommonUtilities.WebService;
using InstallationWizard.Data;
using InstallationWizard.Model;
using InstallationWizard.Presenter;
using InstallationWizard.Resources;
using Xunit;

namespace InstallationWizard.Tests
{
    /// <summary>
    /// Login with the forced change of the default password, then the date/time and network
    /// settings the wizard sends, all against one stand-in panel.
    /// </summary>
    public class LoginDateTimeNetworkTests : IClassFixture<LoginDateTimeNetworkTests.LoggedIn>
    {
        /// <summary>
        /// The fixture sets this password at login, and the presenter's CurrentPanel must hold it
        /// afterwards.
        /// </summary>
        public const string NewPassword = "Install#2024";

        /// <summary>A stand-in panel whose default password the presenter has changed at login.</summary>
        public sealed class LoggedIn : IDisposable
        {
            public readonly StandInPanel StandIn = new StandInPanel();
            public readonly RecordingView View = new RecordingView();
            public readonly InstallationWizardPresenter Presenter;
            public readonly Results WeakPasswordResult;
            public readonly Progress LoginProgress;

            public LoggedIn()
            {
                Presenter = new InstallationWizardPresenter(View, new InstallationWizardModel(new ElrevexClientWrapper(), new TestDiscoveryService()));

                // The refused attempt reports a general message rather than a progress, so the two
                // Next calls wait for different report names.
                Presenter.LoginAsync(new Login(Constants.DefaultUsername, Constants.DefaultPassword, "weak", "weak"), NewPanel());
                WeakPasswordResult = View.Next<Results>("DisplayGeneralMessage");

                // Only this login changes the password; after it the default password no longer
                // logs in.
                Presenter.LoginAsync(new Login(Constants.DefaultUsername, Constants.DefaultPassword, NewPassword, NewPassword), NewPanel());
                LoginProgress = View.Next<Progress>("DisplayProgress");
            }

            /// <summary>
            /// Every Panel points at the shared StandInPanel. WrongPasswordFailsLogin uses one too,
            /// and its password matches neither the default nor NewPassword.
            /// </summary>
            public Panel NewPanel()
            {
                Panel panel = new Panel(null);
                panel.SelectedIPAddress = StandIn.Address;
                return panel;
            }

            public void Dispose()
            {
                StandIn.Dispose();
            }
        }

        private readonly LoggedIn _loggedIn;

        public LoginDateTimeNetworkTests(LoggedIn loggedIn)
        {
            _loggedIn = loggedIn;
        }

        private ElrevexClientWrapper Connect()
        {
            ElrevexClientWrapper wrapper = new ElrevexClientWrapper();
            string firmwareVersion;
            bool isSsl;
            // IsWebServiceAvailable is asked with the flag false and must answer true, and its
            // firmware and SSL outputs go unused.
            Assert.True(wrapper.IsWebServiceAvailable(_loggedIn.StandIn.Address, out firmwareVersion, false, out isSsl));
            return wrapper;
        }

        [Fact]
        public void DefaultPasswordIsChangedAtLogin()
        {
            Assert.True(_loggedIn.LoginProgress.Complete);
            Assert.Equal(NewPassword, _loggedIn.Presenter.Model.CurrentPanel.Password);

            ElrevexClientWrapper wrapper = Connect();
            Assert.NotEmpty(wrapper.Login(Constants.DefaultUsername, NewPassword));
            // The test only requires that logging in with the old default password throws.
            Assert.ThrowsAny<Exception>(() => wrapper.Login(Constants.DefaultUsername, Constants.DefaultPassword));
        }

        [Fact]
        public void WeakNewPasswordIsRefused()
        {
            Assert.False(_loggedIn.WeakPasswordResult.Success);
            Assert.Equal(StringResources.InvalidNewPassword, _loggedIn.WeakPasswordResult.Message);
        }

        [Fact]
        public void WrongPasswordFailsLogin()
        {
            RecordingView view = new RecordingView();
            InstallationWizardPresenter presenter = new InstallationWizardPresenter(view,
                new InstallationWizardModel(new ElrevexClientWrapper(), new TestDiscoveryService()));
            // A separate presenter and view keep this failed login away from the fixture's
            // logged-in presenter.
            presenter.LoginAsync(new Login(Constants.DefaultUsername, "Wrong#Pass1", "", ""), _loggedIn.NewPanel());

            Results results = view.Next<Results>("DisplayGeneralMessage");
            Assert.False(results.Success);
            Assert.Equal(StringResources.FailedLogin, results.Message);
        }

        [Fact]
        public void DateTimeAndTimeZoneAreSent()
        {
            DateTime panelTime = new DateTime(2021, 3, 4, 5, 6, 7);
            // The time zone value is sent as it is and must read back unchanged.
            Assert.True(_loggedIn.Presenter.ModifyPanelDateTime(panelTime, 25).Success);

            PanelRevisionInfo read = _loggedIn.Presenter.GetPanelDateTime();
            Assert.Equal(25, read.TimeZone);
            // The panel clock keeps running, so the read time may be up to a minute after the one
            // sent, but never before it.
            Assert.InRange((read.DateTime - panelTime).TotalSeconds, 0, 60);
        }

        [Fact]
        public void NetworkSettingsAreSent()
        {
            NetworkConfiguration configuration = _loggedIn.Presenter.GetNetworkConfiguration();
            // The StandInPanel starts on the loopback address with the default HTTP port.
            Assert.Equal("127.0.0.1", configuration.PrimaryIPAddress);
            Assert.Equal(NetworkConfiguration.DEFAULT_HTTP_PORT, configuration.PortAddress);

            configuration.PrimaryIPAddress = "127.0.0.2";
            configuration.PrimaryNetworkMask = "255.255.0.0";
            configuration.EnableHTTPS = true;
            // Results.Message is passed to the assertion so that a refusal shows its reason.
            Results results = _loggedIn.Presenter.ModifyNetworkConfiguration(configuration);
            Assert.True(results.Success, results.Message);

            NetworkConfiguration read = _loggedIn.Presenter.GetNetworkConfiguration();
            Assert.Equal("127.0.0.2", read.PrimaryIPAddress);
            Assert.Equal("255.255.0.0", read.PrimaryNetworkMask);
            Assert.True(read.EnableHTTPS);
        }
    }
}
