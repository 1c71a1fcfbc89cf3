/*
 * Loads the panel's network settings through the presenter into the form. The user can switch
 * between DHCP and static addressing and between HTTP and HTTPS. ModifyNetworkConfiguration then
 * compares the edited settings with those read from the panel. A change is sent only if it passes
 * the address checks and the reboot confirmation, and the presenter then applies it and reboots
 * the panel. A false return keeps the wizard open.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using CommonUtilities.Data;
using InstallationWizard.Data;
using InstallationWizard.Factories;
using InstallationWizard.Presenter;
using InstallationWizard.Resources;

namespace InstallationWizard.Views
{
    /// <summary>
    /// Interaction logic for NetworkConfigurationPage.xaml: shows the panel's network settings and,
    /// on Finish, sends the changed settings and reboots the panel.
    /// </summary>
    public partial class NetworkConfigurationPage : Page
    {
        private InstallationWizardPresenter _presenter;

        /// <summary>
        /// The settings as read from the panel, to tell whether anything was changed.
        /// </summary>
        private NetworkConfiguration _panelConfiguration;
        /// <summary>
        /// The object the form edits. It is a separate object built from _panelConfiguration, so
        /// the two can be compared in ModifyNetworkConfiguration.
        /// </summary>
        private NetworkConfiguration _configuration;

        public NetworkConfigurationPage()
        {
            InitializeComponent();
            _presenter = PresenterFactory.GetPresenter();
            MainFramePage.NetworkConfigurationPage = this;
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            _dynamicRadioButton.Content = StringResources.Dynamic;
            _staticRadioButton.Content = StringResources.Static;
            _ipAddressLabel.Content = StringResources.IPAddress;
            _subnetMaskLabel.Content = StringResources.SubnetMask;
            _gatewayLabel.Content = StringResources.DefaultGateway;
            _dnsLabel.Content = StringResources.DNSServer;
            _httpsCheckBox.Content = StringResources.EnableHTTPS;
            _portLabel.Content = StringResources.ServicePort;
            _rebootWarningTextBlock.Text = StringResources.RebootWarning;

            _panelConfiguration = _presenter.GetNetworkConfiguration();
            if (_panelConfiguration == null)
            {
                MessageBox.Show(StringResources.UnableToRetreiveNetworkConfiguration, MainFramePage.GetTitle());
                // When the panel gives no settings, a new NetworkConfiguration takes its place, so
                // the form still fills and the page stays usable.
                _panelConfiguration = new NetworkConfiguration();
            }

            _configuration = new NetworkConfiguration(_panelConfiguration);
            _dynamicRadioButton.IsChecked = _configuration.PrimaryDHCPConfigured;
            _staticRadioButton.IsChecked = !_configuration.PrimaryDHCPConfigured;
            _ipAddressTextBox.Text = _configuration.PrimaryIPAddress;
            _subnetMaskTextBox.Text = _configuration.PrimaryNetworkMask;
            _gatewayTextBox.Text = _configuration.PrimaryGatewayAddress;
            _dnsTextBox.Text = _configuration.Dns;
            _httpsCheckBox.IsChecked = _configuration.EnableHTTPS;
            _portTextBox.Text = _configuration.PortAddress.ToString();
        }

        private void OnAddressMode_Checked(object sender, RoutedEventArgs e)
        {
            bool isStatic = _staticRadioButton.IsChecked == true;
            // Address fields are editable only in static mode. Under DHCP they keep their text,
            // which is still copied into the settings on Finish.
            _ipAddressTextBox.IsEnabled = _subnetMaskTextBox.IsEnabled = _gatewayTextBox.IsEnabled = _dnsTextBox.IsEnabled = isStatic;
        }

        private void OnHttps_Click(object sender, RoutedEventArgs e)
        {
            // The port shown follows the protocol.
            _configuration.EnableHTTPS = _httpsCheckBox.IsChecked == true;
            _portTextBox.Text = _configuration.PortAddress.ToString();
        }

        private static bool IsValidIPAddress(string text)
        {
            IPAddress address;
            // Accepts anything IPAddress.TryParse parses, IPv6 text included. Null and empty text
            // fail before parsing.
            return !string.IsNullOrEmpty(text) && IPAddress.TryParse(text, out address);
        }

        /// <summary>
        /// Sends the settings when they were changed. True when there was nothing to change or the
        /// change succeeded, so the wizard can close.
        /// </summary>
        public bool ModifyNetworkConfiguration()
        {
            // The port text box is not read back into the settings.
            _configuration.PrimaryDHCPConfigured = _dynamicRadioButton.IsChecked == true;
            _configuration.PrimaryIPAddress = _ipAddressTextBox.Text;
            _configuration.PrimaryNetworkMask = _subnetMaskTextBox.Text;
            _configuration.PrimaryGatewayAddress = _gatewayTextBox.Text;
            _configuration.Dns = _dnsTextBox.Text;
            _configuration.EnableHTTPS = _httpsCheckBox.IsChecked == true;

            // Unchanged settings return true without calling the panel or showing the reboot
            // warning.
            if (_configuration.IsEqual(_panelConfiguration))
            {
                return true;
            }

            // Static mode needs a parsable address, mask and gateway. DNS is not checked, and DHCP
            // skips all three checks.
            if (!_configuration.PrimaryDHCPConfigured &&
                (!IsValidIPAddress(_configuration.PrimaryIPAddress) || !IsValidIPAddress(_configuration.PrimaryNetworkMask) ||
                 !IsValidIPAddress(_configuration.PrimaryGatewayAddress)))
            {
                MessageBox.Show(StringResources.InvalidIPAddress, MainFramePage.GetTitle());
                return false;
            }

            // Cancelling the reboot warning returns false and sends nothing.
            if (MessageBox.Show(StringResources.RebootWarning, MainFramePage.GetTitle(), MessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return false;
            }

            Results results = _presenter.ModifyNetworkConfiguration(_configuration);
            // The presenter's message is shown for success and failure alike, and its Success
            // decides whether the wizard may close.
            MessageBox.Show(results.Message, MainFramePage.GetTitle());
            return results.Success;
        }
    }
}
