/*
 * Wraps the panel's web service and discovery service for the wizard's pages. It turns their
 * answers into Results, Panel fields and view data. Discovery and the connection checks work on
 * any panel. Login must succeed first, because only Login sets _currentPanel, and every date, time
 * and network call then sends that panel's stored username and password. Failures come back as
 * false, null or a Results with Success false and a localized message. Ping and login catch
 * service exceptions and log them as warnings; the other calls let them propagate.
 */
using System;
using System.Linq;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.Interfaces;
using CommonUtilities.ZeroConf;
using InstallationWizard.Data;
using InstallationWizard.Resources;
using log4net;

namespace InstallationWizard.Model
{
    /// <summary>
    /// The installation wizard's work with the panel: discovery through the discovery service,
    /// ping and web-service checks, login with the forced change of the default password, date and
    /// time, and network settings through the web service.
    /// </summary>
    public class InstallationWizardModel : IResources
    {
        /// <summary>
        /// Created once in the constructor. It logs warnings for a failed ping, login or password
        /// change, and an info line for a successful login.
        /// </summary>
        private ILog _diag;
        private IWebService _webService;
        /// <summary>
        /// Its ReportDevices and ReportDeviceLost callbacks are overwritten on every StartDiscovery
        /// call.
        /// </summary>
        private IDiscoveryService _discoveryService;

        /// <summary>
        /// The panel logged in to; its Username and Password are used for every later call.
        /// </summary>
        private Panel _currentPanel;

        public InstallationWizardModel(IWebService webService, IDiscoveryService discoveryService)
        {
            _diag = Logger.Create(this);
            _webService = webService;
            _discoveryService = discoveryService;
        }

        /// <summary>
        /// Null until the first successful Login. The date, time and network methods read it
        /// without a check, so they need that login first.
        /// </summary>
        public Panel CurrentPanel
        {
            get { return _currentPanel; }
        }

        #region IResources Members

        /// <summary>
        /// Looks up a string by key in the StringResources culture. CheckWebServiceConnection uses
        /// it to turn a status key such as HTTPGood into display text.
        /// </summary>
        public string GetAppResource(string resourceKey)
        {
            return StringResources.ResourceManager.GetString(resourceKey, StringResources.Culture);
        }

        #endregion

        #region Discovery

        public Results StartDiscovery(Constants.FILTER_BY_PANEL_TYPE filterByPanelType,
            DNSServiceBrowser.ReportDevicesFound reportDevices, DNSServiceBrowser.ReportDevicesLost reportDeviceLost)
        {
            // The callbacks are assigned before discovery starts, so they are in place before the
            // service can report anything. Each call replaces the previous pair.
            _discoveryService.ReportDevices = reportDevices;
            _discoveryService.ReportDeviceLost = reportDeviceLost;
            return _discoveryService.StartDiscovery(filterByPanelType);
        }

        public void StopDiscovery()
        {
            _discoveryService.StopDiscovery();
        }

        /// <summary>
        /// False means either that there was no reply or that the service call threw; an exception
        /// is logged and not rethrown.
        /// </summary>
        public bool PerformICMPPing(string ipAddress)
        {
            bool result = false;
            try
            {
                result = _webService.PerformICMPPing(ipAddress);
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Ping of {0} failed. Error - {1}", ipAddress, ex.Message));
            }
            return result;
        }

        /// <summary>
        /// Checks the web service at the address and records the result on the panel: the
        /// firmware version, SSL, and the web-service status of that address, which is returned.
        /// </summary>
        public string CheckWebServiceConnection(Panel panel, string ipAddress, bool useDefaultProxy)
        {
            string firmwareVersion;
            bool isSsl;
            // One call gives availability, the firmware version and whether the address answers
            // over SSL.
            bool available = _webService.IsWebServiceAvailable(ipAddress, out firmwareVersion, useDefaultProxy, out isSsl);

            // Example: available with isSsl true selects HTTPSGood, available without SSL selects
            // HTTPGood, and unavailable selects NotAvailable whatever isSsl holds.
            string status = GetAppResource(available ? (isSsl ? "HTTPSGood" : "HTTPGood") : "NotAvailable");
            // A null version is stored as empty text, so this assignment never puts null on the
            // panel.
            panel.FirmwareVersion = firmwareVersion ?? string.Empty;
            // An unreachable address always clears the SSL flag, even if the out value came back
            // true.
            panel.IsSSLEnabled = available && isSsl;
            // The status is recorded together with ipAddress, the address that was checked.
            panel.UpdateWSStatus(status, ipAddress);
            return status;
        }

        #endregion

        #region Login

        /// <summary>
        /// True for a password of 8 to 15 characters with an upper case letter, a lower case
        /// letter, a number and a symbol.
        /// </summary>
        public static bool IsValidNewPassword(string password)
        {
            // Example: "Abcdef1!" has eight characters, an upper case A, lower case letters, the
            // digit 1 and the symbol !, so it passes. "abcdef1!" fails for lack of an upper case
            // letter, and any 16-character password fails on length. Any character that is not a
            // letter or digit counts as the symbol, a space included. Null returns false before
            // Length is read.
            return password != null && password.Length >= 8 && password.Length <= 15 &&
                   password.Any(char.IsUpper) && password.Any(char.IsLower) &&
                   password.Any(char.IsDigit) && password.Any(c => !char.IsLetterOrDigit(c));
        }

        /// <summary>
        /// Logs in to the panel. The default account (admin/demo) must change its password first:
        /// the new password is checked, sent with ModifyUser, and the login is repeated with it.
        /// </summary>
        public Results Login(Login login, bool useDefaultProxy)
        {
            // Success is set only on the failure paths below; the success path returns this object
            // with Success as the Results constructor leaves it.
            Results results = new Results();
            Panel panel = login.Panel;
            User[] users = null;

            string firmwareVersion;
            bool isSsl;
            // The availability check comes first. Its firmware version and SSL flag are kept and
            // stored on the panel once the login succeeds.
            if (!_webService.IsWebServiceAvailable(panel.SelectedIPAddress, out firmwareVersion, useDefaultProxy, out isSsl))
            {
                results.Success = false;
                results.Message = StringResources.UnableToConnectToWS;
                return results;
            }

            // Both username and password must match the defaults. The default username with any
            // other password logs in normally, without a password change.
            bool defaultAccount = login.Username == Constants.DefaultUsername && login.Password == Constants.DefaultPassword;
            if (defaultAccount)
            {
                // The new password is checked before any login call, so a weak or mismatched new
                // password fails without the panel's login being called.
                if (!IsValidNewPassword(login.NewPassword))
                {
                    results.Success = false;
                    results.Message = StringResources.InvalidNewPassword;
                    return results;
                }

                if (login.NewPassword != login.ConfirmPassword)
                {
                    results.Success = false;
                    results.Message = StringResources.NewAndConfirmPasswordsDoNotMatch;
                    return results;
                }
            }

            try
            {
                users = _webService.Login(login.Username, login.Password);
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Login as {0} failed. Error - {1}", login.Username, ex.Message));
            }

            // A login that throws is logged and handled like an empty answer, so both give
            // FailedLogin.
            if (users == null || users.Length == 0)
            {
                results.Success = false;
                results.Message = StringResources.FailedLogin;
                return results;
            }

            // Holds the password that works on the panel after this method. It becomes the new
            // password only once both the change and the second login succeed.
            string password = login.Password;
            if (defaultAccount)
            {
                int soapErrorCode;
                // The first returned user is taken as the account to change. Its password field is
                // set to the new password and the record is sent back.
                User user = users[0];
                user.password = login.NewPassword;
                // ModifyUser still authenticates with the old default password, because the change
                // has not happened yet. Any nonzero SOAP error code counts as failure.
                _webService.ModifyUser(login.Username, login.Password, user, out soapErrorCode);
                if (soapErrorCode != 0)
                {
                    _diag.Warn(string.Format("Changing the default password failed with SOAP error {0}.", soapErrorCode));
                    results.Success = false;
                    results.Message = StringResources.FailedToChangePassword;
                    return results;
                }

                password = login.NewPassword;
                users = null;
                try
                {
                    // Logging in again with the new password confirms the change before the panel
                    // is stored.
                    users = _webService.Login(login.Username, password);
                }
                catch (Exception ex)
                {
                    _diag.Warn(string.Format("Login with the new password failed. Error - {0}", ex.Message));
                }

                if (users == null || users.Length == 0)
                {
                    results.Success = false;
                    results.Message = StringResources.FailedLoginAfterPasswordChange;
                    return results;
                }
            }

            // The panel is updated and stored only here, so a failed login leaves _currentPanel
            // unchanged, including any panel from an earlier login.
            panel.Username = login.Username;
            panel.Password = password;
            panel.FirmwareVersion = firmwareVersion;
            panel.IsSSLEnabled = isSsl;
            _currentPanel = panel;
            _diag.Info(string.Format("Successful login to {0} as {1}.", panel.SelectedIPAddress, login.Username));
            return results;
        }

        #endregion

        #region Date and time

        /// <summary>
        /// The panel's date, time and time zone; null when the panel does not answer.
        /// </summary>
        public PanelRevisionInfo GetPanelDateTime()
        {
            // Only the first TimeDate of the answer is used. A null array, an empty one or a null
            // first entry all give null.
            TimeDate[] timeDates = _webService.GetTimeDate(_currentPanel.Username, _currentPanel.Password);
            if (timeDates == null || timeDates.Length == 0 || timeDates[0] == null)
            {
                return null;
            }

            TimeDate timeDate = timeDates[0];
            PanelRevisionInfo info = new PanelRevisionInfo();
            // DateTime's constructor throws ArgumentOutOfRangeException for impossible fields,
            // such as month 13 or day 31 in April, and this method does not catch it.
            info.DateTime = new DateTime(timeDate.currentYear, timeDate.currentMonth, timeDate.currentDay,
                                         timeDate.currentHour, timeDate.currentMin, timeDate.currentSecond);
            info.TimeZone = timeDate.timezone;
            return info;
        }

        public Results ModifyPanelDateTime(DateTime dateTime, int timeZone)
        {
            Results results = new Results();
            TimeDate timeDate = new TimeDate();
            // Each part is copied separately, so milliseconds and Kind are dropped: 14:05:09.750
            // is sent as 14:05:09.
            timeDate.currentYear = dateTime.Year;
            timeDate.currentMonth = dateTime.Month;
            timeDate.currentDay = dateTime.Day;
            timeDate.currentHour = dateTime.Hour;
            timeDate.currentMin = dateTime.Minute;
            timeDate.currentSecond = dateTime.Second;
            timeDate.timezone = timeZone;

            int? result = _webService.ModifyTimeDate(_currentPanel.Username, _currentPanel.Password, timeDate);
            // Only a missing answer counts as failure. Any returned number, zero or not, leaves
            // Success untouched.
            if (!result.HasValue)
            {
                results.Success = false;
                results.Message = StringResources.CommunicationsError;
            }
            return results;
        }

        #endregion

        #region Network configuration

        /// <summary>
        /// The panel's network settings; null when the panel does not answer.
        /// </summary>
        public NetworkConfiguration GetNetworkConfiguration()
        {
            // As with the date, only the first entry is used, and a missing or empty answer gives
            // null.
            NetworkParams[] networkParams = _webService.GetNetworkParameters(_currentPanel.Username, _currentPanel.Password);
            if (networkParams == null || networkParams.Length == 0 || networkParams[0] == null)
            {
                return null;
            }

            NetworkParams np = networkParams[0];
            NetworkConfiguration configuration = new NetworkConfiguration();
            configuration.IsFromService = true;
            configuration.MacAddress = np.macAddress;
            configuration.Hostname = np.hostname;
            // Any nonzero usingDHCP or sslEnabled value counts as on.
            configuration.PrimaryDHCPConfigured = np.usingDHCP != 0;
            configuration.PrimaryIPAddress = np.ipActual;
            configuration.PrimaryNetworkMask = np.netmask;
            configuration.PrimaryGatewayAddress = np.gateway;
            configuration.Dns = np.dns;
            configuration.EnableHTTPS = np.sslEnabled != 0;
            // The panel's network parameters carry no port; the service answers on the protocol's
            // default port.
            configuration.PortAddress = configuration.EnableHTTPS ? NetworkConfiguration.DEFAULT_HTTPS_PORT : NetworkConfiguration.DEFAULT_HTTP_PORT;
            configuration.IsFromService = false;
            return configuration;
        }

        /// <summary>
        /// Sends the network settings and reboots the panel so they take effect.
        /// </summary>
        public Results ModifyNetworkConfiguration(NetworkConfiguration configuration)
        {
            Results results = new Results();
            // Only these eight fields are sent; PortAddress is not part of the request.
            NetworkParams np = new NetworkParams();
            np.macAddress = configuration.MacAddress;
            np.hostname = configuration.Hostname;
            np.usingDHCP = configuration.PrimaryDHCPConfigured ? 1 : 0;
            np.ipActual = configuration.PrimaryIPAddress;
            np.netmask = configuration.PrimaryNetworkMask;
            np.gateway = configuration.PrimaryGatewayAddress;
            np.dns = configuration.Dns;
            np.sslEnabled = configuration.EnableHTTPS ? 1 : 0;

            int? result = _webService.ModifyNetworkParameters(_currentPanel.Username, _currentPanel.Password, np);
            // result is nullable, so a missing answer fails here too. Null matches neither 0 nor
            // PORT_IN_USE, so it gets the general failure message.
            if (result != 0)
            {
                results.Success = false;
                if (result == Constants.ACS_ERROR_CODES.PORT_IN_USE)
                {
                    results.Message = StringResources.PortInUse;
                }
                else
                {
                    results.Message = StringResources.WSModifyNetworkParametersFailed;
                }
                // Returning here means the panel is not rebooted when it refused the settings.
                return results;
            }

            // The panel drops the connection while it restarts, so only a missing answer counts
            // as a failed reboot.
            if (!_webService.RebootController(_currentPanel.Username, _currentPanel.Password).HasValue)
            {
                results.Success = false;
                results.Message = StringResources.RebootFailed;
                return results;
            }

            // Success stays as constructed; the message is set so the page can show it in either
            // case.
            results.Message = StringResources.NetworkConfigurationChangedSuccessfully;
            return results;
        }

        #endregion
    }
}
