using CommonUtilities;
using CommonUtilities.Data;
using PanelUpgradeWizard.Interfaces;
using PanelUpgradeWizard.Model;
using log4net;
using PanelUpgradeWizard.Factories;
using PanelUpgradeWizard.Presenter;
using PanelUpgradeWizard.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;

// ReSharper disable CheckNamespace
namespace PanelUpgradeWizard.Views
{
	public partial class MainFramePage : IShutdown
	{
		// Navigation presenter
		private static PanelUpgradeWizardPresenter _presenter;

		// Static Mainwindow reference
		private static MainFramePage _mainWindow;
		private ILog _diag;

		// Login page
		private static LoginPage _loginPage;

		// variables to display different wizard views
		private static int _currentView;
		/// <summary>
		/// Back stack. Each entry holds the view number and XAML of the page being left; forward
		/// moves push, OnBack pops.
		/// </summary>
		private static List<ViewInfo> _wizardURIPageStack;

		// variables specific to the navigation menu
		private Color _navMenuColorGradientStart;
		private Color _navMenuColorGradientStop;

		// GUI navigation service for document pages.
		private static NavigationService _navService;

		// Required to create instance of compononents inside MainFrameWindow via XAML
		private static DependencyObject _browserFrame;

		// forward or backward navigation
		private static bool _currentMoveForward;

		public MainFramePage()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// The static members rely on _mainWindow being set here; calling them before a
		/// MainFramePage exists throws NullReferenceException.
		/// </summary>
		private void Initialize()
		{
			_diag = App.GetApp.Diagnostic;

			// Hide the finish button until the final page is visited
			_finishButton.Visibility = Visibility.Hidden;

			// Initialize the current view to the introduction screen
			_currentView = PanelUpgradeWizardConstants.INTRODUCTION_VIEW;

			// Save reference to Mainwindow.
			_mainWindow = this;


			// Create collection to store URI stacks
			_wizardURIPageStack = new List<ViewInfo>();

			// Create presenter for window
			_presenter = PresenterFactory.GetPresenter(this);

			// Set branding
			SetBranding();

			// Display navigation menu
			DisplayNavigationMenu(_currentView);
		}

		private void SetCulture()
		{
			// Force gui culture to match users locale settings.
			PanelUpgradeWizard.Properties.Resources.Culture = new CultureInfo(App.LCID);

			// HACK - this triggers the translations at start up. Currently we do not have a way to do this otherwise.
			// ReSharper disable once UnusedVariable
			var setText = StringResources.Introduction;
		}

		public static LoginPage LoginPage
		{
			set { _loginPage = value; }
			get { return _loginPage; }
		}

		/// <summary>
		/// Get or set the visibility of the Finish button.
		/// </summary>
		public static bool FinishButtonIsVisible
		{
			// Hidden rather than Collapsed keeps the button's space, so Next and Back do not shift
			// when it appears.
			set { _mainWindow._finishButton.Visibility = value ? Visibility.Visible : Visibility.Hidden; }
			get { return _mainWindow._finishButton.Visibility == Visibility.Visible; }
		}

		/// <summary>
		/// Get or set the enable state of the Finish button.
		/// </summary>
		public static bool FinishButtonIsEnabled
		{
			set { _mainWindow._finishButton.IsEnabled = value; }
			get { return _mainWindow._finishButton.IsEnabled; }
		}

		public static bool BackButtonIsEnabled
		{
			set { _mainWindow._backButton.IsEnabled = value; }
			get { return _mainWindow._backButton.IsEnabled; }
		}

		public static bool NextButtonIsEnabled
		{
			set { _mainWindow._nextButton.IsEnabled = value; }
			get { return _mainWindow._nextButton.IsEnabled; }
		}

		public static string NextButtonText
		{
			set { _mainWindow._nextButton.Content = value; }
			get { return _mainWindow._nextButton.Content as string; }
		}

		/// <summary>
		/// View numbers: 0 introduction, 1 login, 2 source file, 3 backup, 4 upgrade, 6 restore, 7
		/// results. No page here uses 5.
		/// </summary>
		public static int CurrentView
		{
			get { return _currentView; }
			set { _currentView = value; }
		}

		/// <summary>
		/// Records the view as current, resets every menu item to unselected, then highlights the
		/// one for viewEnumeration. A number with no case leaves none highlighted.
		/// </summary>
		private void DisplayNavigationMenu(int viewEnumeration)
		{
			const string whiteSpaceBuffer = "  {0}";
			var gradientbrushMagenta = new LinearGradientBrush();
			var gradientstop = new GradientStop();

			// Select color gradient faded at the top and bottom
			gradientbrushMagenta.StartPoint = new Point(0, 0);
			// Vertical gradient with stops at 0 and 0.5: the colour changes over the upper half,
			// and the lower half is the second stop's colour.
			gradientbrushMagenta.EndPoint = new Point(0, 1);
			gradientstop.Color = _navMenuColorGradientStart;
			gradientstop.Offset = 0;
			gradientbrushMagenta.GradientStops.Add(gradientstop);
			gradientstop = new GradientStop();
			gradientstop.Color = _navMenuColorGradientStop;
			gradientstop.Offset = 0.5;
			gradientbrushMagenta.GradientStops.Add(gradientstop);

			var blackSolidColorBrush = new SolidColorBrush();
			blackSolidColorBrush.Color = Color.FromRgb(0, 0, 0);
			var whiteSolidColorBrush = new SolidColorBrush();
			whiteSolidColorBrush.Color = Color.FromRgb(250, 250, 250);

			// Show normal unselected menu items
			_currentView = viewEnumeration;
			_introductionTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Introduction);
			_introductionTextBlock.Background = whiteSolidColorBrush;
			_introductionTextBlock.Foreground = blackSolidColorBrush;
			_loginTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Login);
			_loginTextBlock.Background = whiteSolidColorBrush;
			_loginTextBlock.Foreground = blackSolidColorBrush;
			_sourceFileTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.SourceFile);
			_sourceFileTextBlock.Background = whiteSolidColorBrush;
			_sourceFileTextBlock.Foreground = blackSolidColorBrush;
			_backupTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Backup);
			_backupTextBlock.Background = whiteSolidColorBrush;
			_backupTextBlock.Foreground = blackSolidColorBrush;
			_upgradePanelTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.UpgradePanel);
			_upgradePanelTextBlock.Background = whiteSolidColorBrush;
			_upgradePanelTextBlock.Foreground = blackSolidColorBrush;
			_restoreTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Restore);
			_restoreTextBlock.Background = whiteSolidColorBrush;
			_restoreTextBlock.Foreground = blackSolidColorBrush;
			_upgradeResultsTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.UpgradeResults);
			_upgradeResultsTextBlock.Background = whiteSolidColorBrush;
			_upgradeResultsTextBlock.Foreground = blackSolidColorBrush;

			// Change color on GradientBrushMagenta background
			switch (viewEnumeration)
			{
				case PanelUpgradeWizardConstants.INTRODUCTION_VIEW:
					{
						_introductionTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Introduction);
						_introductionTextBlock.Foreground = whiteSolidColorBrush;
						_introductionTextBlock.Background = gradientbrushMagenta;
						break;
					}
				case PanelUpgradeWizardConstants.LOGIN_VIEW:
					{
						_loginTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Login);
						_loginTextBlock.Foreground = whiteSolidColorBrush;
						_loginTextBlock.Background = gradientbrushMagenta;
						break;
					}
				case PanelUpgradeWizardConstants.SOURCEFILE_VIEW:
					{
						_sourceFileTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.SourceFile);
						_sourceFileTextBlock.Foreground = whiteSolidColorBrush;
						_sourceFileTextBlock.Background = gradientbrushMagenta;
						break;
					}
				case PanelUpgradeWizardConstants.BACKUP_VIEW:
					{
						_backupTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Backup);
						_backupTextBlock.Foreground = whiteSolidColorBrush;
						_backupTextBlock.Background = gradientbrushMagenta;
						break;
					}
				case PanelUpgradeWizardConstants.UPGRADEPANEL_VIEW:
					{
						_upgradePanelTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.UpgradePanel);
						_upgradePanelTextBlock.Foreground = whiteSolidColorBrush;
						_upgradePanelTextBlock.Background = gradientbrushMagenta;
						// Next is turned on whenever the upgrade entry is highlighted, whatever
						// the page had set before.
						_nextButton.IsEnabled = true;
						break;
					}
				case PanelUpgradeWizardConstants.RESTORE_VIEW:
					{
						// Highlight restore with next menu
						_restoreTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.Restore);
						_restoreTextBlock.Foreground = whiteSolidColorBrush;
						_restoreTextBlock.Background = gradientbrushMagenta;
						break;
					}
				case PanelUpgradeWizardConstants.UPGRADERESULTS_VIEW:
					{
						// Highlight upgrade results with next menu
						_upgradeResultsTextBlock.Text = string.Format(whiteSpaceBuffer, StringResources.UpgradeResults);
						_upgradeResultsTextBlock.Foreground = whiteSolidColorBrush;
						_upgradeResultsTextBlock.Background = gradientbrushMagenta;
						break;
					}
			}
		}

		private static NavigationService LocalNavigationService
		{
			get
			{
				// Re-read on every call because the frame's content changes with each navigation.
				_browserFrame = (DependencyObject)_mainWindow._wizardFrame.Content;
				return NavigationService.GetNavigationService(_browserFrame);
			}
		}

		/// <summary>
		/// Static method to enable programmatic access to a XAML file to be displayed inside main frame.
		/// </summary>
		public static void NavigateToURI(string xamlPage, string bannerDescription, int navigationEnum)
		{
			// Does not touch the back stack; moves that Back must be able to undo go through the
			// private overload.
			var link = new Uri(xamlPage, UriKind.RelativeOrAbsolute);
			_navService = LocalNavigationService;

			// Navigate the GUI menu
			if (null != _mainWindow)
			{
				// Navigate only starts the navigation and the page loads later, so the menu and
				// current view change before the new page exists.
				_mainWindow.DisplayNavigationMenu(navigationEnum);
			}

			// Navigate window inside the frame
			_navService.Navigate(link);
		}

		/// <summary>
		/// Save URI for forward and backward button navigation. This is required when the Back button is
		/// pressed.
		/// </summary>
		private void NavigateToURI(string xamlPage, string bannerDescription, int navigationEnum, string uriView)
		{
			// Pushes the view being left with the XAML the caller names for it. For example,
			// leaving login (1) for source file stores (1, LoginPage.xaml).
			_wizardURIPageStack.Add(new ViewInfo(_currentView, uriView));

			// Refresh current URI view
			NavigateToURI(xamlPage, bannerDescription, navigationEnum);
		}

		/// <summary>
		/// Static Method reserved for the Login screen. This will reset the URI stack to force a restart. This is
		/// done to enable form validation and previous page button enablement. For example, if the login succeeds,
		/// back button is enabled.
		/// </summary>
		public static void NavigateToLogin()
		{
			// Remove all items in list
			var items = _wizardURIPageStack.Count;
			// Same as clearing the list; the count is read once, so the loop runs exactly that
			// many times while the list shrinks.
			for (int i = 0; i < items; i++)
			{
				// Always remove first element
				_wizardURIPageStack.RemoveAt(0);
			}

			// Now create stack anew
			_mainWindow.NavigateToURI(@"Views\LoginPage.xaml", StringResources.Login, PanelUpgradeWizardConstants.LOGIN_VIEW, @"Views\IntroductionPage.xaml");
		}

		/// <summary>
		/// Static Method reserved for the source file selection screen. Required to hide the login screen buttons
		/// after navigating away once all the conditions from the login screen are valid.
		/// </summary>
		public static void NavigateToSourceFile()
		{
			_mainWindow.NavigateToURI(@"Views\SourceFilePage.xaml", StringResources.SourceFile, PanelUpgradeWizardConstants.SOURCEFILE_VIEW, @"Views\LoginPage.xaml");
		}

		/// <summary>
		/// Static Method reserved for the Backup screen. Required to hide Backup screen the buttons
		/// after navigating away.
		/// </summary>
		public static void NavigateToBackup()
		{
			_mainWindow.NavigateToURI(@"Views\BackupPage.xaml", StringResources.Backup, PanelUpgradeWizardConstants.BACKUP_VIEW, @"Views\SourceFilePage.xaml");
		}

		public static void NavigateToUpgradePanel()
		{
			_mainWindow.NavigateToURI(@"Views\UpgradePanelPage.xaml", StringResources.UpgradePanel, PanelUpgradeWizardConstants.UPGRADEPANEL_VIEW, @"Views\BackupPage.xaml");
		}

		public static void NavigateToRestore()
		{
			_mainWindow.NavigateToURI(@"Views\RestorePage.xaml", StringResources.Restore, PanelUpgradeWizardConstants.RESTORE_VIEW, @"Views\UpgradePanelPage.xaml");
		}

		public static void NavigateToUpgradeResults()
		{
			_mainWindow.NavigateToURI(@"Views\UpgradeResultsPage.xaml", StringResources.UpgradeResults, PanelUpgradeWizardConstants.UPGRADERESULTS_VIEW, @"Views\RestorePage.xaml");
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// This is the default GUI to be shown the first time the code is run 
			_browserFrame = (DependencyObject)_wizardFrame.Content;
		}

		private void OnFrameLoaded(object sender, RoutedEventArgs e)
		{
			// This is the default GUI to be shown the first time the code is run
			_browserFrame = (DependencyObject)_wizardFrame.Content;
		}

		/// <summary>
		/// Needs at least one stack entry, and two on the results page; an empty stack throws
		/// ArgumentOutOfRangeException. Back starts disabled in the XAML.
		/// </summary>
		private void OnBack(object sender, RoutedEventArgs e)
		{
			// Return to the last page
			var viewinfo = _wizardURIPageStack[_wizardURIPageStack.Count - 1];
			_wizardURIPageStack.Remove(viewinfo);
			// if we are on upgrade results, we need to remove another page off the back stack
			if (_currentView==PanelUpgradeWizardConstants.UPGRADERESULTS_VIEW)
			{
				// On results (7) the top entry was restore, so this second pop returns to the
				// upgrade page (4) and skips restore.
				viewinfo = _wizardURIPageStack[_wizardURIPageStack.Count - 1];
				_wizardURIPageStack.Remove(viewinfo);
			}

			// Refresh current URI view
			NavigateToURI(viewinfo.UriView, "", viewinfo.ViewEnumeration);
			_currentView = viewinfo.ViewEnumeration;
			// Pages can read CurrentMoveForward to tell an arrival by Back from one by Next.
			_currentMoveForward = false;

			// Display next navigation menu based on current view
			DisplayNavigationMenu(_currentView);
		}

		private void OnFinish(object sender, RoutedEventArgs e)
		{
			// Close window
			MainFrameWindow.CloseMainFrameWindow();
		}

		public static bool CurrentMoveForward
		{
			get { return _currentMoveForward; }
			set { _currentMoveForward = value; } 
		}

		private void OnNext(object sender, RoutedEventArgs e)
		{
			// Moving forward for sure. Used to trigger pages onto navigation stack
			_currentMoveForward = true;

			// Determine which page is currently displayed so that we
			// can select the next menu and page to be displayed.
			switch (_currentView)
			{
				// A view number with no case here makes Next do nothing.
				case PanelUpgradeWizardConstants.INTRODUCTION_VIEW:
					// Enable back button
					_backButton.IsEnabled = true;

					// Save URI stack and description for backtracking
					NavigateToURI(@"Views\LoginPage.xaml", StringResources.Login, PanelUpgradeWizardConstants.LOGIN_VIEW, @"Views\IntroductionPage.xaml");
					break;
				// Both buttons stay disabled while the login runs; the login page's result
				// callbacks enable them again.
				case PanelUpgradeWizardConstants.LOGIN_VIEW:

					// Disable buttons on login page since we clicked next
					_backButton.IsEnabled = _nextButton.IsEnabled = false;

					// Now connect to the server
					_loginPage.Login();

					break;
				case PanelUpgradeWizardConstants.SOURCEFILE_VIEW:
					SourceFilePage.Next();
					break;
				case PanelUpgradeWizardConstants.BACKUP_VIEW:
					// Ready to upgrade
					BackupPage.Next();
					break;
				case PanelUpgradeWizardConstants.UPGRADEPANEL_VIEW:
					// Verify the completion field before continuing
					UpgradePanelPage.Next();
					break;
				case PanelUpgradeWizardConstants.RESTORE_VIEW:
					// Verify the completion field before continuing
					RestorePage.Next();
					break;
				case PanelUpgradeWizardConstants.UPGRADERESULTS_VIEW:
					//Done with the wizard - close
					UpgradeResultsPage.Next();
					// Close window
					MainFrameWindow.CloseMainFrameWindow();
					break;
			}
		}

		private void SetBranding()
		{
			// The product name from the metadata fills the placeholder in the localized window
			// title.
			var metaData = PanelUpgradeWizardPresenter.LoadMetadataConfiguration();

			// Set window title based on branding
			MainFrameWindow.SetTitle(string.Format(StringResources.PanelUpgradeWizard,metaData.ProductName));

			// Style wizard banner
			_logoImage.Source = metaData.SmallBitMapImage;

			// A colour that fails to convert is logged, not rethrown. Menu colours not yet
			// assigned keep their default, and the banner keeps its previous background.
			try
			{
				_navMenuColorGradientStart = metaData.ConvertFromRGBColor(metaData.NavMenuSelectedColor1);
				_navMenuColorGradientStop = metaData.ConvertFromRGBColor(metaData.NavMenuSelectedColor2);
				// Create gradient brush based on settings
				var gradientbrushMagenta = new LinearGradientBrush();
				var gradientstop = new GradientStop();

				// Select colors for wizard banner faded at the top and bottom
				gradientbrushMagenta.StartPoint = new Point(0, 0);
				gradientbrushMagenta.EndPoint = new Point(0, 1);
				gradientstop.Color = metaData.ConvertFromRGBColor(metaData.MainHeaderColor1);
				gradientstop.Offset = 0;
				gradientbrushMagenta.GradientStops.Add(gradientstop);
				gradientstop = new GradientStop();
				gradientstop.Color = metaData.ConvertFromRGBColor(metaData.MainHeaderColor2);
				gradientstop.Offset = 0.5;
				gradientbrushMagenta.GradientStops.Add(gradientstop);

				// Store gradient brush
				_bannerBorder.Background = gradientbrushMagenta;
			}
			catch (Exception exception)
			{
				_diag.Warn(string.Format("Unable to display brand gradient colors for the main header. Error - {0}.", exception));
			}

		}

		/// <summary>
		/// Determine if main window can now be closed
		/// </summary>
		/// <returns>TRUE if window can be closed</returns>
		public static bool CanMainWindowClose()
		{
			// With no presenter the window may always close.
			bool result = true;

			// Can wizard be closed?
			if (null != _presenter)
			{
				result = _presenter.CanWindowClose();

				// Is user required to do something before closing the wizard?
				if (!result)
				{
					// Force the shutdown
					var r = MessageBox.Show(StringResources.WizardShutdownNotRecommended, MainFrameWindow.GetTitle(), MessageBoxButton.YesNo, MessageBoxImage.Warning);
					// No keeps the window open. Yes starts the presenter's shutdown but still
					// returns false, so the window stays open showing the shutdown label.
					if (r == MessageBoxResult.Yes)
					{
						// Attempt to rollback upgrade
						_presenter.ShutDown();
						result = false;
						_mainWindow._shutDownLabel.Visibility = Visibility.Visible;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Main Window close requested
		/// </summary>
		public void Shutdown()
		{
			MainFrameWindow.ShutdownMainWindow();
		}
	}
}
