/*
 * Hosts the wizard's pages in a frame and decides their order. The Next and Back handlers switch
 * on the shared current-view number, navigate the frame to a page URI and repaint a five-entry
 * banner so the matching step is highlighted. Forward moves go through the private NavigateToURI
 * overload, which pushes the view being left and the URI to return to onto a list that OnBack
 * pops. All state is static, so other pages steer the wizard through static members that reach the
 * buttons through the most recently constructed instance. Branding colors must be loaded before
 * the first banner repaint because the highlight gradient reads them.
 */
namespace ImportExportWizard.Views
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Navigation;
    using CommonUtilities.Data;
    using CommonUtilities.Diagnostics;
    using CommonUtilities.Branding;
    using log4net;
    using ImportExportWizard.Presenter;

    /// <summary>
    /// Interaction logic for MainFramePage.xaml
    /// </summary>
    public partial class MainFramePage : System.Windows.Controls.Page
    {
        #region Data members

        /// <summary> Main view </summary>
        private static MainFramePage _mainWindow;

        /// <summary> current view </summary>
        private static int _currentView;

        /// <summary> page Stack </summary>
        private static List<ViewInfo> _wizardURIPageStack;

        /// <summary> Navigation menu gradient start color </summary>
        private Color _navMenuColorGradientStart;

        /// <summary> Navigation menu gradient stop color  </summary>
        private Color _navMenuColorGradientStop;

        /// <summary> login page </summary>
        private static LoginPage _loginPage;

        /// <summary> navigation service</summary>
        private static NavigationService _navService;

        /// <summary> Browser frame </summary>
        private static DependencyObject _browserFrame;

        /// <summary> move forward on observing next button </summary>
        private static bool _currentMoveForward;

        /// <summary> diagnostics log </summary>
        private ILog _diag;

        #endregion

        /// <summary>
        /// Initializes a new instance of the MainFramePage class.
        /// </summary>
        public MainFramePage()
        {
            // Named controls such as the buttons and banner text blocks exist only after
            // InitializeComponent, and Initialize uses them straight away.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Initialize all pages.
        /// </summary>
        private void Initialize()
        {
            // Initialize diagnostics
            _diag = Logger.Create(this);

            // The finish button isn't used in this wizard
            _finishButton.Visibility = Visibility.Hidden;
            // The wizard always starts at the introduction step; the same number is passed to the
            // first banner repaint below.
            _currentView = (int)Views.MainFramePage.ePagesViews.Introduction;

            // Get main frame window
            _mainWindow = this;

            // Clear main page's data set
            _wizardURIPageStack = new List<ViewInfo>();

            // Set the background
            SetBranding();
            // SetBranding must run before this call because it fills the two navigation gradient
            // colors that the highlighted entry uses; if branding fails, those colors keep their
            // default value.
            DisplayNavigationMenu(_currentView);
        }

        #region Utility Methods

        /// <summary>
        /// Set the Culture
        /// </summary>
        private void SetCulture()
        {
            // Points the generated resource class at the culture built from App.LCID, so resource
            // lookups after this call use that culture.
            ImportExportWizard.Properties.Resources.Culture = new CultureInfo(App.LCID);
        }

        #endregion

        #region Common method Calls

        /// <summary>
        /// Gets or sets login page
        /// </summary>
        public static LoginPage LoginPage
        {
            // Held statically so OnNext and OnBack can call into the login page; it must be set
            // before the wizard reaches the login step, since both handlers dereference it there.
            get { return _loginPage; }
            set { _loginPage = value; }
        }

        /// <summary>
        ///  Gets or sets the finish button availability
        /// </summary>
        public static bool FinishButtonIsEnabled
        {
            // The finish button is hidden in Initialize, so enabling it here does not make it
            // visible.
            get { return _mainWindow._finishButton.IsEnabled; }
            set { _mainWindow._finishButton.IsEnabled = value; }
        }

        /// <summary>
        ///  Gets or sets the back button availability
        /// </summary>
        public static bool BackButtonIsEnabled
        {
            // These button properties read and write through the most recently constructed
            // MainFramePage, so they work only after a constructor has run.
            get { return _mainWindow._backButton.IsEnabled; }
            set { _mainWindow._backButton.IsEnabled = value; }
        }

        /// <summary>
        ///  Gets or sets the next button availability
        /// </summary>
        public static bool NextButtonIsEnabled
        {
            get { return _mainWindow._nextButton.IsEnabled; }
            // OperationPage sets this to true each time its page loads, while OnNext's login
            // branch turns the button off directly on the control.
            set { _mainWindow._nextButton.IsEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the next button text
        /// </summary>
        public static string NextButtonText
        {
            // Returns null when the button content is not a string, because of the as cast.
            get { return _mainWindow._nextButton.Content as string; }
            set { _mainWindow._nextButton.Content = value; }
        }

        /// <summary>
        /// Gets or sets the current page
        /// </summary>
        public static int CurrentView
        {
            // Holds an ePagesViews value as an int; OnNext and OnBack switch on it to decide what
            // each button press does.
            get { return _currentView; }
            set { _currentView = value; }
        }

        /// <summary>
        /// Displays navigation menu.
        /// </summary>
        /// <param name="viewEnumeration">page display order</param>
        private void DisplayNavigationMenu(int viewEnumeration)
        {
            // Highlight the current banner
            var selectedBackground = new LinearGradientBrush();
            // Builds a top-to-bottom gradient with the brand start color at offset 0 and the stop
            // color at 0.5, so the lower half of the entry is the plain stop color.
            var gradientStop = new GradientStop();
            selectedBackground.StartPoint = new Point(0, 0);
            selectedBackground.EndPoint = new Point(0, 1);
            gradientStop.Color = _navMenuColorGradientStart;
            gradientStop.Offset = 0;
            selectedBackground.GradientStops.Add(gradientStop);
            gradientStop = new GradientStop();
            gradientStop.Color = _navMenuColorGradientStop;
            gradientStop.Offset = .5;
            selectedBackground.GradientStops.Add(gradientStop);

            // Normal style banner
            var inBackground = new SolidColorBrush();
            // Black text on a near-white (250, 250, 250) background is the unselected look; the
            // selected entry swaps to near-white text over the gradient.
            var outBackground = new SolidColorBrush();
            inBackground.Color = Color.FromRgb(0, 0, 0);
            outBackground.Color = Color.FromRgb(250, 250, 250);

            // Set initial colors
            _currentView = viewEnumeration;
            // Every entry is reset first so that exactly one ends up highlighted, whichever entry
            // was highlighted before.
            _introductionTextBlock.Background = outBackground;
            _introductionTextBlock.Foreground = inBackground;
            _loginTextBlock.Background = outBackground;
            _loginTextBlock.Foreground = inBackground;
            _operationTextBlock.Background = outBackground;
            _operationTextBlock.Foreground = inBackground;
            _importExportTextBlock.Background = outBackground;
            _importExportTextBlock.Foreground = inBackground;
            _progressTextBlock.Background = outBackground;
            _progressTextBlock.Foreground = inBackground;

            // Highlight current banner
            switch (viewEnumeration)
            {
                // A view number that matches no case leaves every entry in the plain style.
                case (int)Views.MainFramePage.ePagesViews.Introduction:
                    {
                        // Highlight the current banner
                        _introductionTextBlock.Foreground = outBackground;
                        _introductionTextBlock.Background = selectedBackground;

                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Login:
                    {
                        _loginTextBlock.Foreground = outBackground;
                        _loginTextBlock.Background = selectedBackground;

                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Operation:
                    {
                        _operationTextBlock.Foreground = outBackground;
                        _operationTextBlock.Background = selectedBackground;
                        break;
                    }

                // Import and Export share one banner entry, so both cases highlight
                // _importExportTextBlock.
                case (int)Views.MainFramePage.ePagesViews.Import:
                    {
                        // Highlight the current banner
                        _importExportTextBlock.Foreground = outBackground;
                        _importExportTextBlock.Background = selectedBackground;

                        // To support going backward and forward, force next to be available on this page
                        _nextButton.IsEnabled = true;
                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Export:
                    {
                        _importExportTextBlock.Foreground = outBackground;
                        _importExportTextBlock.Background = selectedBackground;
                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Progress:
                    {
                        _progressTextBlock.Foreground = outBackground;
                        _progressTextBlock.Background = selectedBackground;
                        break;
                    }
            }
        }

        /// <summary>
        /// Gets the _local_navigation_context of the page hosted in the frame.
        /// </summary>
        private static NavigationService LocalNavigationService
        {
            get
            {
                // The frame content is read again on every access, so navigation always uses the
                // service of the page currently in the frame rather than the value cached by the
                // load handlers.
                _browserFrame = (DependencyObject)_mainWindow._wizardFrame.Content;
                return NavigationService.GetNavigationService(_browserFrame);
            }
        }

        /// <summary>
        /// Navigate to a page
        /// </summary>
        /// <param name="xamlPage">xaml file</param>
        /// <param name="bannerDescription">banner description</param>
        /// <param name="navigationEnum">banner display navigation</param>
        public static void NavigateToURI(string xamlPage, string bannerDescription, int navigationEnum)
        {
            // This overload pushes nothing onto the back stack; OnBack calls it directly so that
            // returning to a page adds no new entry. The banner repaint below also updates
            // _currentView before navigation starts.
            Uri nextPage = new Uri(xamlPage, UriKind.RelativeOrAbsolute);
            _navService = Views.MainFramePage.LocalNavigationService;

            if (_mainWindow != null)
            {
                _mainWindow.DisplayNavigationMenu(navigationEnum);
            }

            // Navigate only starts the navigation; the target page's load handlers run later.
            _navService.Navigate(nextPage);
        }

        /// <summary>
        /// Navigate to a page about export selection
        /// </summary>
        /// <param name="xamlPage">page</param>
        /// <param name="bannerDescription">description</param>
        /// <param name="navigationEnum">navigation</param>
        /// <param name="uriView">uri of the view</param>
        private void NavigateToURI(string xamlPage, string bannerDescription, int navigationEnum, string uriView)
        {
            // Add to the page stack for backwards navigation
            _wizardURIPageStack.Add(new ViewInfo(_currentView, uriView));

            // Go directly to the page
            Views.MainFramePage.NavigateToURI(xamlPage, bannerDescription, navigationEnum);
        }

        /// <summary>
        /// NavigateToExport
        /// </summary>
        public static void NavigateToExport()
        {
            // The push in the private overload happens before the banner repaint, so the stored
            // view number is the step being left. For example, from Operation this records the
            // Operation number with OperationPage.xaml as the URI that OnBack returns to.
            _mainWindow.NavigateToURI("Views\\ExportPage.xaml", ImportExportWizard.Resources.StringResources.ExportLayout, (int)Views.MainFramePage.ePagesViews.Export, "Views\\OperationPage.xaml");
        }

        /// <summary>
        /// NavigateToImport
        /// </summary>
        public static void NavigateToImport()
        {
            // Works like NavigateToExport but for the import page; both record the operation page
            // as the back target.
            _mainWindow.NavigateToURI("Views\\ImportPage.xaml", ImportExportWizard.Resources.StringResources.ImportLayout, (int)Views.MainFramePage.ePagesViews.Import, "Views\\OperationPage.xaml");
        }

        /// <summary>
        /// NavigateToOperation
        /// </summary>
        public static void NavigateToOperation()
        {
            // Records the login page as the place that Back returns to from the operation step.
            _mainWindow.NavigateToURI("Views\\OperationPage.xaml", ImportExportWizard.Resources.StringResources.OperationNavigation, (int)Views.MainFramePage.ePagesViews.Operation, "Views\\LoginPage.xaml");
        }

        /// <summary>
        /// NavigateToLogin
        /// </summary>
        public static void NavigateToLogin()
        {
            // Clear the page stack
            for (int index = _wizardURIPageStack.Count, count = 0; count < index; count++)
            {
                // Removes the first entry once per original count, which empties the list; with
                // three entries the loop runs three times. The push below then leaves exactly one
                // entry, which points back at the introduction page.
                _wizardURIPageStack.RemoveAt(0);
            }

            // The view number pushed here is whichever step was current when login was requested,
            // such as Operation when OperationPage redirects after a communications error.
            _mainWindow.NavigateToURI("Views\\LoginPage.xaml", ImportExportWizard.Resources.StringResources.Login, (int)Views.MainFramePage.ePagesViews.Login, "Views\\IntroductionPage.xaml");
        }
        #endregion

        #region Control Events

        /// <summary>
        /// Before doing any work, on load, get a reference to the local nav context
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event option</param>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Caches the frame's current content; LocalNavigationService reads it again before
            // each navigation anyway.
            _browserFrame = (DependencyObject)_wizardFrame.Content;
        }

        /// <summary>
        /// On Frame Loaded
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event option</param>
        private void OnFrameLoaded(object sender, RoutedEventArgs e)
        {
            // Refreshes the same cached frame content when the frame itself finishes loading.
            _browserFrame = (DependencyObject)_wizardFrame.Content;
        }

        /// <summary>
        /// Event handler for the navigate back button
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event option</param>
        private void OnBack(object sender, RoutedEventArgs e)
        {
            ViewInfo view;

            // If on the login page, back up the page i.e. tell the page to navigate back
            if (_currentView == (int)Views.MainFramePage.ePagesViews.Login)
            {
                // Lets the login page run its own back handling before the stack is popped, so
                // LoginPage must be set at this point.
                LoginPage.OnBack();
            }

            // Get last view
            view = _wizardURIPageStack[_wizardURIPageStack.Count - 1];
            // The last entry is taken and removed, so repeated Back presses walk the stack in the
            // reverse order of the forward moves. The stack must hold an entry, which each forward
            // move through the private overload supplies.
            _wizardURIPageStack.Remove(view);

            // Uses the public overload so that going back pushes nothing new, and the banner is
            // repainted with the stored view number.
            Views.MainFramePage.NavigateToURI(view.UriView, "", view.ViewEnumeration);
            _currentView = view.ViewEnumeration;

            // Only a return to the login step needs extra cleanup.
            switch (_currentView)
            {
                // Clear the pages please
                case (int)Views.MainFramePage.ePagesViews.Login:
                    {
                        // Returning to login clears the operation selection and the progress
                        // page's remembered state, so the next pass through the wizard starts
                        // fresh.
                        OperationPage.Back();
                        ProgressPage.ClearPreviouslyLoaded();
                        break;
                    }
            }

            // To prevent backup loops when the user hits the back button
            _currentMoveForward = false;

            // Update the page navigation
            DisplayNavigationMenu(_currentView);
        }

        /// <summary>
        /// Event handler for the finish button
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event option</param>
        private void OnFinish(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        ///  Set/Gets Current move froward
        /// </summary>
        public static bool CurrentMoveForward
        {
            // Every Next press sets this to true and every Back press sets it to false, so a
            // reader can tell which direction the last move took.
            get { return _currentMoveForward; }
            set { _currentMoveForward = value; }
        }

        /// <summary>
        /// Event handler for the next button
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event option</param>
        private void OnNext(object sender, RoutedEventArgs e)
        {
            // Set before the switch, so pages reached by this press see a forward move.
            _currentMoveForward = true;

            switch (_currentView)
            {
                case (int)Views.MainFramePage.ePagesViews.Introduction:
                    {
                        // Enable the Navigate back button
                        _backButton.IsEnabled = true;
                        // Leaving the introduction records its URI as the back target for the
                        // login step.
                        NavigateToURI("Views\\LoginPage.xaml", ImportExportWizard.Resources.StringResources.Login, (int)Views.MainFramePage.ePagesViews.Login, "Views\\IntroductionPage.xaml");
                        break;
                    }

                // This handler never navigates away from the login step itself; if the entries are
                // valid it disables both buttons and calls Login, and if they are invalid the
                // buttons stay as they were.
                case (int)Views.MainFramePage.ePagesViews.Login:
                    {
                        // Validate fields
                        if (_loginPage.ValidateDataEntered())
                        {
                            // Disable the ability to navigate to the next page
                            _backButton.IsEnabled = _nextButton.IsEnabled = false;

                            // Attempt to login
                            _loginPage.Login();
                        }

                        break;
                    }

                // OperationPage.Next checks permissions and picks the import or export page
                // itself.
                case (int)Views.MainFramePage.ePagesViews.Operation:
                    {
                        // Add navigate page
                        OperationPage.Next();
                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Import:
                    {
                        // A validation failure keeps the wizard on the import page; on success the
                        // import page becomes the back target for the progress step.
                        if (ImportPage.Validated())
                        {
                            // Go to progress indicator page
                            NavigateToURI("Views\\ProgressPage.xaml", ImportExportWizard.Resources.StringResources.ProgressNavigation, (int)Views.MainFramePage.ePagesViews.Progress, "Views\\ImportPage.xaml");
                        }

                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Export:
                    {
                        // Same rule as the import step, with the export page recorded as the back
                        // target.
                        if (ExportPage.Validated())
                        {
                            // Go to progress indicator page
                            NavigateToURI("Views\\ProgressPage.xaml", ImportExportWizard.Resources.StringResources.ProgressNavigation, (int)Views.MainFramePage.ePagesViews.Progress, "Views\\ExportPage.xaml");
                        }

                        break;
                    }

                case (int)Views.MainFramePage.ePagesViews.Progress:
                    {
                        // Next on the progress step closes the whole wizard window.
                        MainFrameWindow.CloseMainWindow();
                        break;
                    }
            }
        }

        #endregion

        #region Gui Display Methods

        /// <summary>
        /// Set the form's branding
        /// </summary>
        private void SetBranding()
        {
            // Only the color conversions below are inside the try; the metadata load, the title
            // and the logo run outside it.
            BrandingMetaData brandingInfo = ImportExportWizardPresenter.LoadMetadataConfiguration();

            // Set the title
            MainFrameWindow.SetTitle(string.Format(ImportExportWizard.Resources.StringResources.ImportExportWizard, brandingInfo.ProductName));

            // Set the main logo
            _logoImage.Source = brandingInfo.SmallBitMapImage;

            // Set the banner color
            try
            {
                // Navigation banner colors
                _navMenuColorGradientStart = brandingInfo.ConvertFromRGBColor(brandingInfo.NavMenuSelectedColor1);
                // If this second conversion throws, the start color is already set while the stop
                // color keeps its previous value.
                _navMenuColorGradientStop = brandingInfo.ConvertFromRGBColor(brandingInfo.NavMenuSelectedColor2);

                // The header uses the same layout as the navigation highlight: top to bottom, with
                // main header color 1 at the top blending into color 2 by halfway down.
                LinearGradientBrush brush = new LinearGradientBrush();
                GradientStop gradientStop = new GradientStop();
                brush.StartPoint = new System.Windows.Point(0, 0);
                brush.EndPoint = new System.Windows.Point(0, 1);
                gradientStop.Color = brandingInfo.ConvertFromRGBColor(brandingInfo.MainHeaderColor1);
                gradientStop.Offset = 0;
                brush.GradientStops.Add(gradientStop);
                gradientStop = new GradientStop();
                gradientStop.Color = brandingInfo.ConvertFromRGBColor(brandingInfo.MainHeaderColor2);
                gradientStop.Offset = .5;
                brush.GradientStops.Add(gradientStop);
                _bannerBorder.Background = brush;
            }
            catch (Exception ex)
            {
                // The warning includes the exception text; the banner keeps whatever background it
                // already had and the wizard carries on.
                _diag.Warn(string.Format("Unable to display brand gradient colors for the main header. Error - {0}.", ex));
            }
        }

        #endregion
    }
}
