/*
 * Lets the user enter a panel address and credentials, checks them and starts an asynchronous
 * login through the shared presenter. The page registers itself with the presenter and with
 * MainFramePage when constructed, and prefills the fields from the presenter on every load. Login
 * starts a wait animation, and the presenter's result callbacks (DisplayProgress,
 * DisplayLoginError, DisplayGeneralMessage) stop it, re-enable the frame's buttons and either
 * navigate onward or show a message. Callbacks may arrive off the UI thread, so each one marshals
 * itself back through the Dispatcher first.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using CommonUtilities.ProgressImage;
using ImportExportWizard.Factories;
using ImportExportWizard.Presenter;
using ImportExportWizard.Resources;
using Panel = CommonUtilities.Data.Panel;

namespace ImportExportWizard.Views
{
    /// <summary>
    /// Interaction logic for LoginPage.xaml: logs in to the panel at the address entered.
    /// </summary>
    public partial class LoginPage : Page, IView, ILoginView
    {
        /// <summary>
        /// Holds the most recently constructed page so the static OnBack can reach its animation.
        /// </summary>
        private static LoginPage _this;
        private ImportExportWizardPresenter _presenter;
        private GifAnimation _gifAnimation;

        public LoginPage()
        {
            InitializeComponent();
            _this = this;
            _presenter = PresenterFactory.GetPresenter(this);
            MainFramePage.LoginPage = this;
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            _ipAddressLabel.Content = StringResources.IPAddressLabel;
            _usernameLabel.Content = StringResources.Username;
            _passwordLabel.Content = StringResources.Password;

            // Coming back to this page shows the panel and user of the last login.
            string username = _usernameTextBox.Text;
            string password = _passwordBox.Password;
            string ipAddress = _ipAddressTextBox.Text;
            // The presenter may overwrite all three values through ref; only the username and
            // address are written back to the controls below.
            _presenter.GetAddressUsernameAndPassword(ref username, ref password, ref ipAddress);
            _usernameTextBox.Text = username;
            _ipAddressTextBox.Text = ipAddress;
            MainFramePage.NextButtonIsEnabled = true;
        }

        /// <summary>
        /// True when an IP address and a username were entered; otherwise says what is wrong.
        /// </summary>
        public bool ValidateDataEntered()
        {
            IPAddress address;
            string ipAddress = _ipAddressTextBox.Text.Split(':')[0];
            if (!IPAddress.TryParse(ipAddress, out address))
            {
                MessageBox.Show(StringResources.IPFormatDescription, StringResources.IPFormatTitle);
                return false;
            }

            // Trim makes a username of only spaces count as empty.
            if (_usernameTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(StringResources.FailedLogin, MainFrameWindow.GetTitle());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts the login; the result comes back through DisplayProgress or DisplayLoginError.
        /// </summary>
        public void Login()
        {
            // The animation is created on the first login and reused on later attempts.
            if (_gifAnimation == null)
            {
                _gifAnimation = new GifAnimation();
            }
            _gifAnimation.SetImage(_waitImage);
            _gifAnimation.Start();

            Login login = new Login(_usernameTextBox.Text, _passwordBox.Password, string.Empty, string.Empty);
            Panel panel = new Panel(null);
            // The full text, including any ":port" part that validation ignored, is what the panel
            // receives.
            panel.SelectedIPAddress = _ipAddressTextBox.Text;
            // Points the presenter's callbacks at this page before the asynchronous call can
            // report back.
            _presenter.View = this;
            _presenter.LoginAsync(login, panel);
        }

        /// <summary>
        /// Leaving the login page backwards ends the wait animation of a login still running.
        /// </summary>
        public static void OnBack()
        {
            if (_this != null && _this._gifAnimation != null)
            {
                _this._gifAnimation.Stop();
            }
        }

        /// <summary>
        /// Closes the connection to the panel when the wizard closes.
        /// </summary>
        public static void MainWindowClosing()
        {
            WebServiceFactory.GetWebService().Close();
        }

        #region IView, ILoginView Members

        public void DisplayProgress(Progress progress)
        {
            // Invoke re-runs this same method on the UI thread and blocks the calling thread until
            // it finishes.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => DisplayProgress(progress)));
                return;
            }

            _gifAnimation.Stop();
            MainFramePage.NextButtonIsEnabled = MainFramePage.BackButtonIsEnabled = true;
            // An incomplete result only stops the animation and leaves the user on this page.
            if (progress.Complete)
            {
                MainFramePage.NavigateToOperation();
            }
        }

        public void DisplayLoginError(string error)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => DisplayLoginError(error)));
                return;
            }

            _gifAnimation.Stop();
            MainFramePage.NextButtonIsEnabled = MainFramePage.BackButtonIsEnabled = true;
            MessageBox.Show(error, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        public void DisplayGeneralMessage(Results results)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => DisplayGeneralMessage(results)));
                return;
            }

            MessageBox.Show(results.Message, MainFrameWindow.GetTitle());
        }

        public void ReDirectOnCommunicationsError()
        {
        }

        #endregion
    }
}
