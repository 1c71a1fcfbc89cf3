using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using CommonUtilities.ProgressImage;
using log4net;
using PanelUpgradeWizard.Factories;
using PanelUpgradeWizard.Presenter;
using PanelUpgradeWizard.Resources;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

// ReSharper disable CheckNamespace
namespace PanelUpgradeWizard.Views
{
	public partial class LoginPage : IView, ILoginView
	{
		private ILog _diag;
		/// <summary>
		/// Static so the flag outlives this page object. Navigating to the page by URI builds a new
		/// instance each time, and the unload of an earlier instance tells the new one to refill
		/// its fields.
		/// </summary>
		private static bool _pagePreviouslyLoaded = false;
		/// <summary>
		/// Static so later pages can read the address through IPAddress after the login page is
		/// gone. It is set only once a login has passed the address and permission checks.
		/// </summary>
		private static string _ipAddress;

		// Panel upgrade presenter
		private static PanelUpgradeWizardPresenter _presenter;

		// Animated "processing...please wait" image
		private GifAnimation _gifAnimation = null;

		public static string IPAddress
		{
			get { return _ipAddress; }
		}

		public LoginPage()
		{
			// Workaround to allow programmatic access to MainFramePage.NextButton sub-controls. This
			// is a WPF constraint.
			MainFramePage.LoginPage = this;

			// InitializeComponent initializes the GUI from the XAML file.
			InitializeComponent();
			Initialize();
		}

		private void Initialize()
		{
			// Workaround to allow programmatic access to MainFramePage.NextButton sub-controls. This
			// is a WPF constraint.
			MainFramePage.LoginPage = this;

			_diag = App.GetApp.Diagnostic;

			// Create presenter for window
			_presenter = PresenterFactory.GetPresenter(this);

			MainFramePage.NextButtonIsEnabled = false;
		}

		/// <summary>
		/// Starts the login and returns at once. The outcome arrives on another thread through
		/// DisplayProgress, DisplayLoginError or DisplayGeneralMessage, which re-enable the buttons
		/// OnNext disabled.
		/// </summary>
		public bool Login()
		{
			bool displayNextUriResult = false;

			// Attempt to login and display next URI
			try
			{
				StartWaitAnimation();
				CommonUtilities.Data.Login login = new CommonUtilities.Data.Login(_userNameTextBox.Text, _passwordTextBox.Password, "", "");
				CommonUtilities.Data.Panel panel = new CommonUtilities.Data.Panel(null);
				panel.SelectedIPAddress = _ipAddressTextBox.Text;

				// fire off login request and subscribe to response via DisplayProgress
				_presenter.LoginAsync(login, panel);
			}
			catch (System.Exception ex)
			{
				_diag.Warn(string.Format("Caught exception in Login(). Error - {0}", ex.Message));
			}

			return displayNextUriResult;
		}

		private void StartWaitAnimation()
		{
			if (null == _gifAnimation)
			{
				_gifAnimation = new GifAnimation();
			}

			// Set progress image animation
			_gifAnimation.SetImage(_waitImage);
			_gifAnimation.Start();
		}

		/// <summary>
		/// Display the login result.
		/// </summary>
		public void DisplayProgress(Progress progress)
		{
			// Need to switch to UI thread prior to accessing GUI widgets
			if (!_ipAddressTextBox.Dispatcher.CheckAccess())
			{
				// Invoke is synchronous, so the calling thread waits until this runs, including
				// any message box it shows.
				_ipAddressTextBox.Dispatcher.Invoke(DispatcherPriority.Normal, (System.Action)(() => DisplayProgress(progress)));
				return;
			}

			// Was login successful
			if (progress.Complete && null != _gifAnimation)
			{
				_gifAnimation.Stop();
				bool displayNextPage = true;

				// Enable next and back buttons
				MainFramePage.NextButtonIsEnabled = MainFramePage.BackButtonIsEnabled = true;

				// Is adapter in dynamic mode
				if (_presenter.IsPrimaryAdapterIPDynamic() || _ipAddressTextBox.Text.StartsWith("169.254."))
				{
					_diag.Info("Login: The adapter IP is in dynamic mode");
					displayNextPage = false;
					MessageBox.Show(StringResources.AdapterIPInDynamicMode, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Hand);
				}

				// Attempt to display next page if everything is ok so far
				if (displayNextPage)
				{
					if (_presenter.HasPanelUpgradePermissions())
					{
						_ipAddress = _ipAddressTextBox.Text;
						MainFramePage.NavigateToSourceFile();
					}
					else
					{
						DisplayLoginError(StringResources.DoesNotHaveMinimumPermissions);
					}
				}
			}
		}

		public void DisplayLoginError(string error)
		{
			// Need to switch to UI thread prior to accessing GUI widgets
			if (!_ipAddressTextBox.Dispatcher.CheckAccess())
			{
				_ipAddressTextBox.Dispatcher.Invoke(DispatcherPriority.Normal, (System.Action)(() => DisplayLoginError(error)));
				return;
			}

			_gifAnimation.Stop();
			bool enableButton = true;
			MainFramePage.NextButtonIsEnabled = MainFramePage.BackButtonIsEnabled = enableButton;

			MessageBox.Show(error, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Hand);
		}

		public void DisplayGeneralMessage(CommonUtilities.Data.Results results)
		{
			// Need to switch to UI thread prior to accessing GUI widgets
			if (!_ipAddressTextBox.Dispatcher.CheckAccess())
			{
				_ipAddressTextBox.Dispatcher.Invoke(DispatcherPriority.Normal, (System.Action)(() => DisplayGeneralMessage(results)));
				return;
			}

			// On success the animation keeps running and the buttons stay as they are; only a
			// failure ends the wait state.
			if (!results.Success)
			{
				_gifAnimation.Stop();
				bool enableButton = true;
				MainFramePage.NextButtonIsEnabled = MainFramePage.BackButtonIsEnabled = enableButton;
			}

			MessageBox.Show(results.Message, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}

		public void ReDirectOnCommunicationsError()
		{
			// Not applicable
		}

		private void OnPageLoaded(object sender, RoutedEventArgs e)
		{
			// Refilling the fields raises the change handlers, which re-evaluate Next after
			// Initialize disabled it.
			if (_pagePreviouslyLoaded)
			{
				string userName = string.Empty;
				string password = string.Empty;
				string ipAddress = string.Empty;

				_presenter.GetAddressUsernameAndPassword(ref userName, ref password, ref ipAddress);
				_ipAddressTextBox.Text = ipAddress;
				_userNameTextBox.Text = userName;
				_passwordTextBox.Password = password;
			}
		}

		private void OnPageUnloaded(object sender, RoutedEventArgs e)
		{
			_pagePreviouslyLoaded = true;
		}

		private void OnIPAddress_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Enable next button if all the widgets are valid
			EnableNextOnControlValidation();
		}

		private void OnUserName_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Enable next button if all the widgets are valid
			EnableNextOnControlValidation();
		}

		private void OnPassword_TextChanged(object sender, RoutedEventArgs e)
		{
			// Enable next button if all the widgets are valid
			EnableNextOnControlValidation();
		}

		private void EnableNextOnControlValidation()
		{
			// Only non-empty is checked here; the address format is not.
			if ((_ipAddressTextBox.Text.Length > 0) && (_userNameTextBox.Text.Length > 0) && (_passwordTextBox.Password.Length > 0))
			{
				MainFramePage.NextButtonIsEnabled = true;
			}
			else
			{
				MainFramePage.NextButtonIsEnabled = false;
			}
		}
	}
}
