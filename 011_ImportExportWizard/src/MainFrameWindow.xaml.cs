using CommonUtilities.Diagnostics;
using CommonUtilities.SystemClasses;
using ImportExportWizard.Views;
using log4net;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace ImportExportWizard
{
    public partial class MainFrameWindow : Window
    {
        /// <summary>
        /// Singleton
        /// </summary>
        private static MainFrameWindow mThis;

        /// <summary>
        /// Frame navigation
        /// </summary>
        private static NavigationService mNavService;
        
        /// <summary>
        /// The "Main Frame" window for this app.
        /// </summary>
        private static DependencyObject browserFrame;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFrameWindow">MainFrameWindow</see> class.
        /// </summary>
        public MainFrameWindow()
        {
            InitializeComponent();

            // The static members below work through the last window made; calling them before one
            // exists throws.
            mThis = this;
        }

        /// <summary>
        /// Sets the title on the Main Window.
        /// </summary>
        /// <param name="title"></param>
        public static void SetTitle(string title)
        {
            mThis.Title = title;
        }

        /// <summary>
        /// Gets the title of the Main Window.
        /// </summary>
        /// <returns></returns>
        public static string GetTitle()
        {
            return mThis.Title;
        }

        /// <summary>
        /// Returns a navigation service
        /// </summary>
        static NavigationService NavigationService
        {
            // Null until MainWindow_Loaded has stored the frame content.
            get { return NavigationService.GetNavigationService(browserFrame); }
        }

        /// <summary>
        /// Reloads the frame window.
        /// </summary>
        public static void ReloadMainFrameWindow()
        {
            // The navigation service is cached on first reload; calling this before the window
            // loads caches null and throws.
            if (mNavService == null)
            {
                mNavService = NavigationService;
            }

            mNavService.Refresh();
        }

        /// <summary>
        /// Gets the handle to the Window
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                // Zero until the window's native handle has been created.
                return new System.Windows.Interop.WindowInteropHelper(this).Handle;
            }
        }

        /// <summary>
        /// Closes the Main Window.
        /// </summary>
        public static void CloseMainWindow()
        {
            mThis.Close();
        }

        /// <summary>
        /// Main frame window for this application.
        /// </summary>
        public static Frame ApplicationMainFrameWindow
        {
            get { return mThis._mainFrameWindow; }
            set { mThis._mainFrameWindow = value; }
        }

        /// <summary>
        /// Handles the Loaded event of the MainWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Grab the frame navigator
            browserFrame = (DependencyObject)_mainFrameWindow.Content;

            // Hook-up handler for custom help/about box
            HelpAbout.HookupHelpAboutHandler(this.Handle);

            // Set the help aboutbox version number.
            // You should also check About.xaml for version number.
            HelpAbout.AppVersion = ImportExportWizard.Resources.StringResources.ImportExportWizardVersion;
        }

        /// <summary>
        /// Handles the Window's Closing event to let the login view know.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs for every close, whether the user closed the window or CloseMainWindow was
            // called.
            LoginPage.MainWindowClosing();
        }
    }
}
