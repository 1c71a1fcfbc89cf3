/*
 * Collects the login details for the panel chosen earlier, starts an asynchronous login through
 * the presenter, and reacts when the presenter reports back through the IView methods. While the
 * login runs, a wait animation plays and the Back button is disabled. A completed login moves the
 * wizard to the date and time page. An error message re-enables Next and Back so the user can try
 * again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CommonUtilities.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.Interfaces;
using CommonUtilities.ProgressImage;
using InstallationWizard.Factories;
using InstallationWizard.Presenter;
using InstallationWizard.Resources;
using log4net;

namespace InstallationWizard.Views
{
    /// <summary>
    /// Interaction logic for LoginPage.xaml: logs in to the panel selected on the discovery page.
    /// The default account must set a new password here before it can go on.
    /// </summary>
    public partial class LoginPage : Page, IView
    {
        private ILog _diag;
        private InstallationWizardPresenter _presenter;
        private GifAnimation _gifAnimation;

        public LoginPage()
        {
            InitializeComponent();
            _diag = Logger.Create(this);
            _presenter = PresenterFactory.GetPresenter(this);
            MainFramePage.LoginPage = this;
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            _instructionsTextBlock.Text = StringResources.LoginInstructions;
            _ipAddressLabel.Content = StringResources.IPAddress;
            _usernameLabel.Content = StringResources.Username;
            _passwordLabel.Content = StringResources.Password;
            _newPasswordLabel.Content = StringResources.NewPassword;
            _confirmPasswordLabel.Content = StringResources.ConfirmPassword;
            // The IP address is shown only when a panel was selected. Otherwise the text block
            // keeps its XAML content.
            if (MainFramePage.PanelSelected != null)
            {
                _ipAddressTextBlock.Text = MainFramePage.PanelSelected.SelectedIPAddress;
            }
            MainFramePage.NextButtonIsEnabled = true;
        }

        /// <summary>
        /// Starts the login; the result comes back through DisplayProgress or DisplayGeneralMessage.
        /// </summary>
        public void Login()
        {
            // The animation object is created once and reused on later login attempts.
            if (_gifAnimation == null)
            {
                _gifAnimation = new GifAnimation();
            }
            _gifAnimation.SetImage(_waitImage);
            _gifAnimation.Start();
            MainFramePage.BackButtonIsEnabled = false;

            // The new and confirm passwords are always passed, but the model checks them only for
            // the default account.
            Login login = new Login(_usernameTextBox.Text, _passwordBox.Password, _newPasswordBox.Password, _confirmPasswordBox.Password);
            // The view is set again before each login so the presenter reports back to this page.
            _presenter.View = this;
            _presenter.LoginAsync(login, MainFramePage.PanelSelected);
        }

        #region IView Members

        public void DisplayProgress(Progress progress)
        {
            // The presenter may call back from another thread. Invoke reruns the method on the UI
            // thread and waits for it to finish.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => DisplayProgress(progress)));
                return;
            }

            _gifAnimation.Stop();
            MainFramePage.BackButtonIsEnabled = true;
            // Only a completed progress navigates. Otherwise the page stays, with Back enabled
            // again.
            if (progress.Complete)
            {
                MainFramePage.NavigateToDateTimeView();
            }
        }

        public void DisplayGeneralMessage(Results results)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => DisplayGeneralMessage(results)));
                return;
            }

            // Both buttons are enabled after the message, so the user can correct the input and
            // retry or go back.
            _gifAnimation.Stop();
            MessageBox.Show(results.Message, MainFramePage.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Hand);
            MainFramePage.NextButtonIsEnabled = MainFramePage.BackButtonIsEnabled = true;
        }

        public void ReDirectOnCommunicationsError()
        {
        }

        #endregion
    }
}
