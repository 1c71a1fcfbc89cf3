/*
 * Hosts the wizard's frame page: a left navigation menu, Back/Next/Finish buttons and an inner
 * frame into which each step's XAML page is loaded by relative URI. The constructed instance is
 * kept in a static field so other pages can drive the buttons, the menu and navigation through
 * static members, and those members need the page to exist first. A static list of ViewInfo
 * entries acts as the back stack: OnNext adds the page being left and navigates on by the current
 * view number, and OnBack removes the last entry and returns to it. Each navigation repaints the
 * menu through DisplayNavigationMenu, which highlights the current step with gradient colors
 * loaded by SetBranding.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;

using log4net;
using InstallationWizard.Presenter;
using CommonUtilities.Diagnostics;
using CommonUtilities.Branding;
using CommonUtilities.Data;

namespace InstallationWizard.Views
{
	/// <summary>
	/// Interaction logic for MainFramePage.xaml
	/// </summary>
	public partial class MainFramePage : Page
	{
		#region Fields
		// Save pointer to "this" for singleton pattern.
		private static MainFramePage _this = null;

		/// <summary>
		/// Log file logger
		/// </summary>
		private ILog _diag;

		/// <summary>
		/// _navMenuColorGradientStart and _navMenuColorGradientStop are the
		/// colors used to display the selected navigation menu gradient.
		/// </summary>
		private Color _navMenuColorGradientStart;
		/// <summary>
		/// Both colors are filled by SetBranding from the brand metadata; if conversion throws they
		/// keep their default value, and the menu highlight is drawn with that.
		/// </summary>
		private Color _navMenuColorGradientStop;

		/// <summary>
		/// Track which panel is being used
		/// </summary>
		private static CommonUtilities.Data.Panel _panelSelected;

		/// <summary>
		/// Used to navigate between forms/pages
		/// </summary>
		private static DependencyObject _browserFrame;
		/// <summary>
		/// Re-read from LocalNavigationService on every navigation rather than kept from the first
		/// one.
		/// </summary>
		private static System.Windows.Navigation.NavigationService _navService;

		/// <summary>
		/// Track the current page conent
		/// </summary>
		private static int _currentView = (int)NavigationViewPage.Introduction;
		/// <summary>
		/// Used as a stack: forward moves append an entry, OnBack removes the last one, and
		/// GetCurrentPageDescription reads it. Each entry pairs the view number in effect when it
		/// was added with the XAML path to return to.
		/// </summary>
		private static List<ViewInfo> _wizardURIPageStack;

		/// <summary>
		/// Access to various pages
		/// </summary>
		private static LoginPage _loginPage;
		/// <summary>
		/// Set from outside through the static properties below; OnNext calls into these objects at
		/// their steps, so each must be assigned before the user reaches that step.
		/// </summary>
		private static NetworkConfigurationPage _networkConfigurationPage;
		private static DiscoveryPage _discoveryPage;

		#endregion Fields

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="MainFramePage"/> class.
		/// </summary>
		public MainFramePage()
		{
            // Must run before Initialization, which reads and writes the named controls created
            // here.
            InitializeComponent();
			Initialization();
		}

        /// <summary>
		/// Early initialization to set look and feel before we show ourselves.
		/// </summary>
        private void Initialization()
        {

            _diag = Logger.Create(this);

            // The view field is static, so it is reset here in case an earlier instance left it on
            // a later step.
            _currentView = (int)NavigationViewPage.Introduction;

            // SetBranding below sets the window title through MainFrameWindow's static setter, so
            // the main window must already be constructed when this page is created.
            _this = this;
            _wizardURIPageStack = new List<ViewInfo>();
            
            // Set language culture
            SetCulture();

            // Initialize the branding
            SetBranding();

            // The back stack is still empty at the first step; leaving the introduction through
            // OnNext enables Back.
            _backButton.IsEnabled = false;

            // Finish stays hidden; on the date/time step OnNext relabels Next as Finish instead.
            _finishButton.Visibility = Visibility.Hidden;

            DisplayNavigationMenu((int)NavigationViewPage.Introduction);
        }
		#endregion Constructors

        /// <summary>
        /// Highlights the appropriate selected navigation menu item
        /// </summary>
        /// <param name="viewEnumeration"></param>
        private void DisplayNavigationMenu(int viewEnumeration)
        {
            // Each menu label is indented by two spaces, e.g. "Login" becomes "  Login".
            string menuItem = "  {0}";
            
            
            // Vertical gradient from top (0,0) to bottom (0,1); with stops at 0.0 and 0.5, the
            // color changes over the upper half and the lower half is solid stop color.
            System.Windows.Media.LinearGradientBrush gradientSelected 
                = new System.Windows.Media.LinearGradientBrush();
            System.Windows.Media.GradientStop gradStop = new System.Windows.Media.GradientStop();
            gradientSelected.StartPoint = new System.Windows.Point(0, 0);
            gradientSelected.EndPoint = new System.Windows.Point(0, 1);
            
            gradStop.Color = _navMenuColorGradientStart;
            gradStop.Offset = 0.0;
            gradientSelected.GradientStops.Add(gradStop);
            
            gradStop = new System.Windows.Media.GradientStop();
            gradStop.Color = _navMenuColorGradientStop;
            gradStop.Offset = 0.5;
            gradientSelected.GradientStops.Add(gradStop);
            
            System.Windows.Media.SolidColorBrush solidColorBrushBlack =
                new System.Windows.Media.SolidColorBrush();
            // Unselected items use black text on the near-white brush made below; the selected
            // item swaps to near-white text on the gradient.
            solidColorBrushBlack.Color = System.Windows.Media.Color.FromRgb(0, 0, 0);
            
            System.Windows.Media.SolidColorBrush solidColorBrushWhite =
                new System.Windows.Media.SolidColorBrush();
            solidColorBrushWhite.Color = System.Windows.Media.Color.FromRgb(250, 250, 250);

            // The current view is set here, so every caller of this method also changes
            // _currentView.
            _currentView = viewEnumeration;


            // All five items are first reset to the unselected look, so highlighting one never
            // leaves an earlier step highlighted.
            _introductionTextBlock.Text = string.Format(menuItem, 
                                          InstallationWizard.Resources.StringResources.IntroNavigation);
            _introductionTextBlock.Background = solidColorBrushWhite;
            _introductionTextBlock.Foreground = solidColorBrushBlack;


            _panelDiscoveryTextBlock.Text = string.Format(menuItem, 
                                          InstallationWizard.Resources.StringResources.PanelDiscoveryNavigation);
            _panelDiscoveryTextBlock.Background = solidColorBrushWhite;
            _panelDiscoveryTextBlock.Foreground = solidColorBrushBlack;


            _loginTextBlock.Text = string.Format(menuItem, 
                                  InstallationWizard.Resources.StringResources.LoginNavigation);
            _loginTextBlock.Background = solidColorBrushWhite;
            _loginTextBlock.Foreground = solidColorBrushBlack;
     

            // With a blank resource the label keeps its XAML text, trimmed before the prefix is
            // added so repeated calls don't add padding, e.g. "  Date" trims to "Date" and becomes
            // "  Date" again.
            if (InstallationWizard.Resources.StringResources.DateTime.Trim() != "")
                _dateTimeTextBlock.Text = string.Format(menuItem, 
                                          InstallationWizard.Resources.StringResources.DateTime);
            else
                _dateTimeTextBlock.Text = string.Format(menuItem, 
                                          _dateTimeTextBlock.Text.Trim());
            _dateTimeTextBlock.Background = solidColorBrushWhite;
            _dateTimeTextBlock.Foreground = solidColorBrushBlack;


            _networkConfigurationTextBlock.Text = 
                string.Format(menuItem, 
                InstallationWizard.Resources.StringResources.NetworkConfigurationNavigation);
            _networkConfigurationTextBlock.Background = solidColorBrushWhite;
            _networkConfigurationTextBlock.Foreground = solidColorBrushBlack;

            // Only a value matching one of these five steps is highlighted; any other view number,
            // such as CompletePageView, leaves every item unselected.
            switch(viewEnumeration)
            {
                case (int) NavigationViewPage.Introduction :
                    _introductionTextBlock.Text = string.Format(menuItem, 
                                          InstallationWizard.Resources.StringResources.IntroNavigation);
                    _introductionTextBlock.Foreground = solidColorBrushWhite;
                    _introductionTextBlock.Background = gradientSelected;
                    break;

                case (int) NavigationViewPage.PanelDiscoveryView :
                    _panelDiscoveryTextBlock.Text = string.Format(menuItem, 
                                          InstallationWizard.Resources.StringResources.PanelDiscoveryNavigation);
                    _panelDiscoveryTextBlock.Foreground = solidColorBrushWhite;
                    _panelDiscoveryTextBlock.Background = gradientSelected;
                    break;

                case (int) NavigationViewPage.LoginView :
                    _loginTextBlock.Text = string.Format(menuItem, 
                                          InstallationWizard.Resources.StringResources.LoginNavigation);
                    _loginTextBlock.Foreground = solidColorBrushWhite;
                    _loginTextBlock.Background = gradientSelected;
                    break;

                case (int) NavigationViewPage.DateTimeView :
                    if (InstallationWizard.Resources.StringResources.DateTime.Trim() != "")
                        _dateTimeTextBlock.Text = string.Format(menuItem, 
                                                  InstallationWizard.Resources.StringResources.DateTime);
                    else
                        _dateTimeTextBlock.Text = string.Format(menuItem, 
                                                  _dateTimeTextBlock.Text.Trim());
                    _dateTimeTextBlock.Foreground = solidColorBrushWhite;
                    _dateTimeTextBlock.Background = gradientSelected;
                    break;

                case (int) NavigationViewPage.NetworkConfigurationView :
                    _networkConfigurationTextBlock.Text = 
                        string.Format(menuItem, 
                        InstallationWizard.Resources.StringResources.NetworkConfigurationNavigation);
                    _networkConfigurationTextBlock.Foreground = solidColorBrushWhite;
                    _networkConfigurationTextBlock.Background = gradientSelected;
                    // Arriving at network configuration re-enables Next, which the login step
                    // disables when it is clicked.
                    _nextButton.IsEnabled = true;
                    break;
            }
        }


        /// <summary>
        /// Display branding information
        /// </summary>
        private void SetBranding()
        {
            // Metadata supplies the product name, the small logo and the RGB color strings that
            // are converted below.
            BrandingMetaData metaData = InstallationWizardPresenter.LoadMetadataConfiguration();

            // The window title is built by inserting the product name into the localized format
            // string.
            MainFrameWindow.TitleValue(string.Format(
                InstallationWizard.Resources.StringResources.InstallationWizard,
                metaData.ProductName));

            // Load the small picture into the banner
            _logoImage.Source = metaData.SmallBitMapImage;

            // Load the banner gradient colors
            try
            {
               // The conversions sit inside the try so that a bad color value only loses the
               // branding colors and logs a warning instead of stopping page construction.
               _navMenuColorGradientStart = metaData.ConvertFromRGBColor
                  (metaData.NavMenuSelectedColor1);
               _navMenuColorGradientStop = metaData.ConvertFromRGBColor
                  (metaData.NavMenuSelectedColor2);

               System.Windows.Media.LinearGradientBrush gradientBrush 
                  = new System.Windows.Media.LinearGradientBrush();
               System.Windows.Media.GradientStop gradStop = new System.Windows.Media.GradientStop();
               gradientBrush.StartPoint = new System.Windows.Point(0, 0);
               gradientBrush.EndPoint = new System.Windows.Point(0, 1);

               // The banner uses the same gradient geometry as the menu highlight, with the
               // header's two brand colors.
               gradStop.Color = metaData.ConvertFromRGBColor(metaData.MainHeaderColor1);
               gradStop.Offset = 0.0;
               gradientBrush.GradientStops.Add(gradStop);

               gradStop = new System.Windows.Media.GradientStop();
               gradStop.Color = metaData.ConvertFromRGBColor(metaData.MainHeaderColor2);
               gradStop.Offset = 0.5;
               gradientBrush.GradientStops.Add(gradStop);

               _bannerBorder.Background = gradientBrush;
            }
            catch (Exception ex)
            {
               _diag.Warn(string.Format(
               "Unable to display brand gradient colors for the main header. Error - {0}.", 
               ex.Message));
            }
        } 


		#region Properties
		/// <summary>
		/// Panel Selected
		/// </summary>
		public static CommonUtilities.Data.Panel PanelSelected
		{
			// Static, so the selected panel is shared across pages regardless of which page
			// instance sets it.
			get { return _panelSelected; }
			set { _panelSelected = value; }
		} 

		/// <summary>
		/// "Finish" button
		/// </summary>
		public static bool FinishButtonIsEnabled
		{
			// Static setters route to the buttons of the page held in _this.
			set { _this._finishButton.IsEnabled = value; }
		}

		/// <summary>
		/// "Back" button
		/// </summary>
		public static bool BackButtonIsEnabled
		{
			set { _this._backButton.IsEnabled = value; }
		}
	
		/// <summary>
		/// "Next" button
		/// </summary>
		public static bool NextButtonIsEnabled
		{
			get { return _this._nextButton.IsEnabled; }
			set { _this._nextButton.IsEnabled = value; }
		}
		#endregion Properties


        #region Static Methods
        /// <summary>
        /// Returns the network configuration menu text. Off the UI thread, Dispatcher.Invoke blocks
        /// until the delegate has run, so the captured local is already set when it is returned.
        /// </summary>
        public static string GetBannerTitle()
        {
            string bannerTitle = string.Empty;

            if (!_this._networkConfigurationTextBlock.Dispatcher.CheckAccess())
            {
                _this._networkConfigurationTextBlock.Dispatcher.Invoke(
                    System.Windows.Threading.DispatcherPriority.Background, (Action)delegate()
                    {
                         bannerTitle = _this._networkConfigurationTextBlock.Text;
                    });
            }
            else
            {
                bannerTitle = _this._networkConfigurationTextBlock.Text;
            }

            return bannerTitle;
        }

        /// <summary>
        /// The two paths read different titles: off the UI thread it is this page's Title, on the
        /// UI thread it is the main window's title.
        /// </summary>
        public static string GetTitle()
        {
            string title = string.Empty;

            if (!_this._networkConfigurationTextBlock.Dispatcher.CheckAccess())
            {
                _this._networkConfigurationTextBlock.Dispatcher.Invoke(
                    System.Windows.Threading.DispatcherPriority.Background, (Action)delegate()
                    {
                         title = _this.Title;
                    });
            }
            else
            {
                title = MainFrameWindow.TitleValue();
            }

            return title;
        }
        #endregion

        #region Methods
        private static void SetCulture()
        {
            // Sets the resource culture from the application's LCID, so resources looked up
            // afterwards follow it.
            InstallationWizard.Properties.Resources.Culture = new System.Globalization.CultureInfo(App.LCID);
        }

		/// <summary>
		/// Handles the Loaded event of the Window control.  Keeps the content of the wizard frame.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
           
            // Caches the frame content; LocalNavigationService re-reads it anyway before each
            // navigation.
            _browserFrame = (DependencyObject) _wizardFrame.Content;
		}


        private static NavigationService LocalNavigationService
        {
            get
            {
                // The content is re-read on every access so that the navigation service matches
                // what the frame holds now.
                _browserFrame = (DependencyObject)_this._wizardFrame.Content;
                return NavigationService.GetNavigationService(_browserFrame);
            }
        }

        /// <summary>
        /// Cuts the back stack at the first entry whose path equals xamlPage, dropping it and
        /// everything after it; e.g. [Intro, Discovery, Login] with the discovery path becomes
        /// [Intro]. With no match the stack is unchanged.
        /// </summary>
        public static void NavigateToPanelDiscovery(string xamlPage, string bannerDescription, int navigationEnum)
        {
            Uri uriResource = new Uri(xamlPage, UriKind.RelativeOrAbsolute);
            // The date/time step relabels Next as Finish, so every navigation puts the plain label
            // back.
            _this._nextButton.Content = InstallationWizard.Resources.StringResources.Next;
            _navService = LocalNavigationService;

            List<ViewInfo> tempList = new List<ViewInfo>();
            foreach (ViewInfo viewInfo in _wizardURIPageStack)
            {
                if (0 == xamlPage.CompareTo(viewInfo.UriView))
                    break;
                tempList.Add(viewInfo);
            }
            _wizardURIPageStack = tempList;

            // Update the left hand navigation menu
            if (null != _this)
               _this.DisplayNavigationMenu(navigationEnum);

            // Navigation is requested after the menu repaint, so the highlight changes before the
            // new page appears.
            _navService.Navigate(uriResource);
        }



        /// <summary>
        /// Does not touch the back stack; callers that want Back to return here add their entry
        /// before calling it.
        /// </summary>
        public static void NavigateToURI(string xamlPage, string bannerDescription, int navigationEnum)
        {
            Uri uriResource = new Uri(xamlPage, UriKind.RelativeOrAbsolute);
            _this._nextButton.Content = InstallationWizard.Resources.StringResources.Next;
            _navService = LocalNavigationService;
  
            // Update the left hand navigation menu
            if (null != _this )
                _this.DisplayNavigationMenu(navigationEnum);

            _navService.Navigate(uriResource);
        }

        public static string GetCurrentPageDescription()
        {

           // Returns the path of the last stack entry, which is the page Back would return to. An
           // empty list makes the indexer throw ArgumentOutOfRangeException.
           ViewInfo viewInfo = _wizardURIPageStack[_wizardURIPageStack.Count - 1];

           return viewInfo.UriView;
        }

        #endregion

        #region Properties

        public static string GetUrlPrefix(bool isSSLEnabled)
        {
            // Either way the scheme's default port is used, where the panel's service answers
            // (80 without SSL, 443 with it). {0} is the host.
            string urlPrefix = @"http://{0}";
            if (isSSLEnabled)
            {
               urlPrefix = @"https://{0}";
            }
            return urlPrefix;
        }

        /// <summary>
        /// Gets or sets the value for the current displayed view.
        /// </summary>
        /// <value>The property represents the value of the current view.</value>
        public static int CurrentView
        {
            // Also written by DisplayNavigationMenu, so a navigation overrides any value set here.
            get { return _currentView; }
            set { _currentView = value; }
        }

		/// <summary>
		/// Gets or sets the login page object
		/// </summary>
		public static LoginPage LoginPage
		{
			get { return _loginPage; }
			set { _loginPage = value; }
		}
		
		/// <summary>
		/// Gets or sets the network configuration page object
		/// </summary>
		public static NetworkConfigurationPage NetworkConfigurationPage
		{
			get { return _networkConfigurationPage; }
			set { _networkConfigurationPage = value; }
		}
		
		/// <summary>
		/// Gets or sets the discovery page object
		/// </summary>
		public static DiscoveryPage DiscoveryPage
		{
			get { return _discoveryPage; }
			set { _discoveryPage = value; }
		}
        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds the login page to the stack and navigates with the login highlight, then repaints
        /// for date/time; the second repaint also leaves _currentView at DateTimeView.
        /// </summary>
        public static void NavigateToDateTimeView()
        {
            _wizardURIPageStack.Add(new ViewInfo(_currentView, @"Views\LoginPage.xaml"));
            NavigateToURI(@"Views\DateTimePage.xaml",
                InstallationWizard.Resources.StringResources.DateTime,
                (int)NavigationViewPage.LoginView);
           _this.DisplayNavigationMenu((int)NavigationViewPage.DateTimeView);
        }


        /// <summary>
        /// Goes from login directly to network configuration, so the stack entry points back to
        /// login with no date/time step in between.
        /// </summary>
        public static void NavigateToNetworkView()
        {
            _wizardURIPageStack.Add(new ViewInfo(_currentView, @"Views\LoginPage.xaml"));
            NavigateToURI(@"Views\NetworkConfigurationPage.xaml",
                InstallationWizard.Resources.StringResources.NetworkConfigurationNavigation,
                (int)NavigationViewPage.LoginView);
            _this.DisplayNavigationMenu((int)NavigationViewPage.NetworkConfigurationView);
        }

        /// <summary>
        /// Adds the given return path, tagged with the current view, to the stack before
        /// navigating.
        /// </summary>
        private static void NavigateToURI(string xamlPage, string bannerDescription, int navigationEnum, string uriView)
        {
           _wizardURIPageStack.Add(new ViewInfo(_currentView, uriView));
           NavigateToURI(xamlPage, bannerDescription, navigationEnum);            
        }

        /// <summary>
        /// Handles the Click event of the Back Button control.  Navigates back to the prior page.
        /// </summary>
        private void OnBack(object sender, RoutedEventArgs e)
        {
            // With nothing left on the stack there is no page to go back to, so the click is
            // ignored.
            if (_wizardURIPageStack.Count == 0)
                return;
            // Pops the last entry; the page it names is shown again, with the view number it had
            // when it was added.
            ViewInfo viewInfo = _wizardURIPageStack[_wizardURIPageStack.Count - 1];
            _wizardURIPageStack.Remove(viewInfo);

            // The discovery page's search is stopped before leaving it, as it also is when going
            // forward.
            if ((int)NavigationViewPage.PanelDiscoveryView == _currentView)
            {
                  _discoveryPage.StopSearch();
            }


            // NavigateToURI repaints the menu for the entry's view and resets the Next label.
            NavigateToURI(viewInfo.UriView, "", viewInfo.ViewEnumeration);
            _currentView = viewInfo.ViewEnumeration;

            switch (viewInfo.ViewEnumeration)
            {
                case (int)NavigationViewPage.NetworkConfigurationView:
                    _nextButton.Content = InstallationWizard.Resources.StringResources.Next;
                    break;

                // A complete page reached by going back gets Next enabled again.
                case (int)NavigationViewPage.CompletePageView:
                    _nextButton.IsEnabled = true;
                    break;

                case (int)NavigationViewPage.Introduction:
                case (int)NavigationViewPage.PanelDiscoveryView:
                case (int)NavigationViewPage.LoginView:
                case (int)NavigationViewPage.DateTimeView:
                case (int)NavigationViewPage.ConfigFinished:
                default:
                    break;
            }

            // Repaints for the restored view, after the switch above has adjusted the buttons.
            DisplayNavigationMenu(_currentView);
        }

        /// <summary>
        /// Handles the Click event of the Finish Button control.  Closes the window and ends the 
        /// installation wizard.
        /// </summary>
        private void OnFinish(object sender, RoutedEventArgs e)
        {
             // Close the program
             MainFrameWindow.CloseMainWindow();
        }

        /// <summary>
        /// Handles the Click event of the Next Button control.  Navigates to the next page in the
        /// installation wizard.
        /// </summary>
        private void OnNext(object sender, RoutedEventArgs e)
        {        
            // The action depends on the current step; each forward move adds the page being left,
            // then loads the next one.
            switch (_currentView)
            {
                case (int)NavigationViewPage.Introduction:
                    // Leaving the introduction gives the stack its first entry, so Back becomes
                    // usable.
                    _backButton.IsEnabled = true;
                    _wizardURIPageStack.Add(new ViewInfo(_currentView, @"Views\IntroductionPage.xaml"));
                    NavigateToURI(@"Views\DiscoveryPage.xaml", 
                        InstallationWizard.Resources.StringResources.PanelDiscoveryNavigation,
                        (int)NavigationViewPage.PanelDiscoveryView);

                    break;

                case (int)NavigationViewPage.PanelDiscoveryView:
                    _wizardURIPageStack.Add(new ViewInfo(_currentView, @"Views\DiscoveryPage.xaml"));
                    // The discovery search is stopped before the login page is loaded.
                    _discoveryPage.StopSearch();
                    NavigateToURI(@"Views\LoginPage.xaml",
                        InstallationWizard.Resources.StringResources.Login,
                        (int)NavigationViewPage.LoginView);

                    break;

                case (int)NavigationViewPage.LoginView:
                    _nextButton.IsEnabled = false; // do not allow quick double click
                    // This case adds no stack entry and starts no navigation itself; it only
                    // passes control to the login page.
                    _loginPage.Login();
                    break;

                case (int)NavigationViewPage.DateTimeView:
                    _wizardURIPageStack.Add(new ViewInfo(_currentView, @"Views\DateTimePage.xaml"));
                    NavigateToURI(@"Views\NetworkConfigurationPage.xaml",
                        InstallationWizard.Resources.StringResources.NetworkConfigurationNavigation,
                        (int)NavigationViewPage.NetworkConfigurationView);
                    // The next press on network configuration applies the settings and can close
                    // the wizard, so the button is relabeled Finish.
                    _nextButton.Content = InstallationWizard.Resources.StringResources.Finish;
   
                    break;

                case (int)NavigationViewPage.NetworkConfigurationView:

                    // The window closes only when the change reports success; on false the wizard
                    // stays on this page.
                    if (_networkConfigurationPage.ModifyNetworkConfiguration())
                    {
                        // Close the program
                        MainFrameWindow.CloseMainWindow();
                    }
   
                    break;


                // The closing steps and unknown view numbers ignore Next.
                case (int)NavigationViewPage.CompletePageView:
                case (int)NavigationViewPage.ConfigFinished:
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the Unloaded event of the Window control.
        /// </summary>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        
         /// <summary>
         /// Handle closing event.  Use to check status and save any state stuff.
         /// </summary>
        public static void Window_Closing()
        {
           // save any state
           DateTimePage.Window_Closing();
        }
        #endregion Methods

		
	}
}
