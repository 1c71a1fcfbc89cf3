using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Threading;
using InstallationWizard.Presenter;


namespace InstallationWizard.Views
{
   /// <summary>
   /// Interaction logic for MainFrameWindow.xaml
   /// </summary>
   public partial class MainFrameWindow : Window
   {
      #region FIelds

      /// <summary>
      /// Set in the constructor; every static member here uses it, so they fail before the window
      /// exists.
      /// </summary>
      private static MainFrameWindow _this = null;
      private static NavigationService _navService;
      private static DependencyObject _browserFrame;
      #endregion


      #region Constructors

      /// <summary>
      /// Initializes a new instance of the <see cref="MainFrameWindow"/> class.
      /// </summary>
      public MainFrameWindow()
      {
         InitializeComponent();
         _this = this;
         Initialize();
      }

      #endregion



      #region Methods

      /// <summary>
      /// Early initialization to set look and feel before we show ourselves.
      /// </summary>
      private void Initialize()
      {
         // Load Metadata Configuration
         InstallationWizardPresenter.LoadMetadataConfiguration();
      }


      #endregion Methods

      #region Properties
     
      private static NavigationService NavigationService
      {
         get
         {
            // _browserFrame is set only on Loaded; before that this looks up a null element.
            return System.Windows.Navigation.NavigationService.GetNavigationService(_browserFrame);
         }
      }

      #endregion Properties




      #region Methods

      /// <summary>
      /// Reloads this instance.
      /// </summary>
      public static void ReloadMainFrameWindow()
      {
         // Looked up once and cached, so later refreshes keep using the first navigation service
         // even if the frame content changes.
         if (null == _navService)
         {
            _navService = NavigationService;
         }
         _navService.Refresh();
      }


      public IntPtr Handle
      {
         get
         {
            // The handle is zero until the window's native window has been created; it has been
            // created by the time Loaded fires.
            return new System.Windows.Interop.WindowInteropHelper(this).Handle;
         }
      }


      /// <summary>
      /// Handles the Loaded event of the Window control.  Keeps the frame content and hooks up
      /// the help about handler.
      /// </summary>
      private void OnWindow_Loaded(object sender, RoutedEventArgs e)
      {
          // Kept so the navigation service can be found later for reloads.
          _browserFrame = (DependencyObject)_mainFrameWindow.Content;
          CommonUtilities.SystemClasses.HelpAbout.HookupHelpAboutHandler(Handle);
          CommonUtilities.SystemClasses.HelpAbout.AppVersion =
                InstallationWizard.Resources.StringResources.InstallationWizardVersion;
      }


      public static void TitleValue(string title)
      {
          _this.Title = title;
      }

      public static string TitleValue()
      {
          return _this.Title;
      }
      #endregion // Methods



      private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
          // Forwards closing to the page so step state can be saved; it runs for every close,
          // including the one from CloseMainWindow.
          MainFramePage.Window_Closing();
      }


      public static void CloseMainWindow()
      {
          _this.Close();
      }
  }
}
