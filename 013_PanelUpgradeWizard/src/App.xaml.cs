namespace PanelUpgradeWizard
{
    #region Using Directives

    using CommonUtilities;
    using CommonUtilities.Data;
    using CommonUtilities.Diagnostics;
    using CommonUtilities.General;
    using CommonUtilities.SystemClasses;
    using log4net;
    using PanelUpgradeWizard.Data;
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Resources;

    #endregion

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Reference for the common logger.
        /// </summary>
        private ILog _diag;

        /// <summary>
        /// _lcid, used for storing the current lcid value for the 
        /// application.
        /// </summary>
        private static Int32 _lcid;

        /// <summary>
        /// _app, used for storing the singleton application instance.
        /// </summary>
        private static App _app = null;

        /// <summary>
        /// _localizationHelper, used for managing the application languages.
        /// </summary>
        private static LocalizationHelper _localizationHelper;

        /// <summary>
        /// Constructor
        /// </summary>
        public App()
        {
            // Set in the constructor so static helpers such as GetStringResource can reach this
            // instance.
            _app = this;
            _localizationHelper = new LocalizationHelper();
        }
		/// <summary>
		/// Path of the permanent data file.
		/// </summary>
		private string _permanentDataPath;
		/// <summary>
		/// Data kept between application runs.
		/// </summary>
		public static PermanentInfo AppPermanentData { get; set; }
        /// <summary>
        /// GetApp, retrieves the current app singleton instance.
        /// </summary>
        /// <returns>
        /// Current singleton application instance.
        /// </returns>
        public static App GetApp
        {
            get
            {
                return _app;
            }
        }

        /// <summary>
        /// LCID, property returns the current application LCID value.
        /// </summary>
        public static Int32 LCID
        {
            get
            {
                return _lcid;
            }
        }

        /// <summary>
        /// Diagnostic, property returns the logging reference.
        /// </summary>
        public ILog Diagnostic
        {
            get
            {
                return _diag;
            }
        }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        public static string AppName { get; set; }

        /// <summary>
        /// Function to retrieve the named string from the string 
        /// resource file for the application and the currently selected
        /// language.
        /// </summary>
        /// <param name="stringName">
        /// Name of the string to retrieve.
        /// </param>
        /// <param name="logError">
        /// True to log errors, false to bypass logging errors.
        /// </param>
        /// <returns>
        /// String from the current resource file by it's according to name.
        /// </returns>
        public static string GetStringResource(string stringName, bool logError = true)
        {
            // An exception yields an empty string; ResourceManager.GetString returns null for an
            // unknown name without throwing, so callers may also get null.
            String rv = String.Empty;

            try
            {
                rv = PanelUpgradeWizard.Resources.StringResources.ResourceManager.GetString(stringName,
                  PanelUpgradeWizard.Resources.StringResources.Culture);
            }
            catch (System.Exception e)
            {
                if (logError)
                {
                    _app._diag.Warn(String.Format("Caught an exception trying to load a " +
                      "string({0}) from the resource dictionary. Error - {1}", stringName, e.Message));
                }
            }
            return rv;
        }

        /// <summary>
        /// private method to initialize the language dictionary
        /// </summary>
        private void InitializeLanguageDictionary()
        {
            // Cleared first so repeated calls do not register languages twice.
            _localizationHelper.ClearDictionary();
            //populate language dictionary with supported languages
            _localizationHelper.AddLanguageDictionary("English", PanelUpgradeWizard.Resources.StringResources.English);
            _localizationHelper.AddLanguageDictionary("French", PanelUpgradeWizard.Resources.StringResources.French);
            _localizationHelper.AddLanguageDictionary("Spanish", PanelUpgradeWizard.Resources.StringResources.Spanish);
            _localizationHelper.AddLanguageDictionary("Dutch", PanelUpgradeWizard.Resources.StringResources.Dutch);
            _localizationHelper.AddLanguageDictionary("Portuguese-Br", PanelUpgradeWizard.Resources.StringResources.PortugueseBr);
			_localizationHelper.AddLanguageDictionary("German", PanelUpgradeWizard.Resources.StringResources.German);
			_localizationHelper.AddLanguageDictionary("Italian", PanelUpgradeWizard.Resources.StringResources.Italian);
			_localizationHelper.AddLanguageDictionary("Turkish", PanelUpgradeWizard.Resources.StringResources.Turkish);
			_localizationHelper.AddLanguageDictionary("Swedish", PanelUpgradeWizard.Resources.StringResources.Swedish);
			_localizationHelper.AddLanguageDictionary("Finnish", PanelUpgradeWizard.Resources.StringResources.Finnish);
			_localizationHelper.AddLanguageDictionary("Chinese", PanelUpgradeWizard.Resources.StringResources.Chinese);
		}

        public string CurrentCulture
        {
            get
            {
                return _localizationHelper.CurrentCulture;
            }
        }

        public string LoadCulturePreference(string culture)
        {
            return _localizationHelper.LoadCulturePreference(culture);
        }

        /// <summary>
        /// Checks for the existence of the necessary data directories and
        /// creates them if necessary.
        /// </summary>
        private void CreateDataDirectories()
        {
            // Creates "<personal folder>\<AppName>" with Logs and Backups under it; folders that
            // already exist are left alone.
            string userDataPath = User.GetLoggedOnUserPersonalFolderPath();
            string appPath = userDataPath + @"\" + AppName;
            string logPath = appPath + @"\Logs";
			string backupPath = appPath + @"\Backups";

            if (!Directory.Exists(appPath))
            {
                Directory.CreateDirectory(appPath);
            }

            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

			if (!Directory.Exists(backupPath))
			{
				Directory.CreateDirectory(backupPath);
			}
        }

        /// <summary>
        /// Event that is fired when the application is started.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // Set to this default before anything else; nothing shown here changes it later.
                _lcid = 1033;

                string[] parms = e.Args;
                string[] sSplit = null;

                // The data folder is named after the process, so renaming the executable moves
                // where data and the permanent file live.
                App.AppName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                // Languages are registered and the default culture is loaded before the /l
                // argument can override it.
                InitializeLanguageDictionary();
                LoadCulturePreference("en-US");

                // Create the needed data directories if they don't already exist.
                CreateDataDirectories();

                // Initialize the logger as soon as possible.
                string logPath = System.IO.Path.Combine(User.GetLoggedOnUserPersonalFolderPath(), User.GetExecutableName());
                // Built from the executable name, while the data folders use the process name; the
                // two must agree for the Logs folder created above to be the one used.
                logPath = System.IO.Path.Combine(logPath, "Logs");
                _diag = Logger.Create(this, logPath);

				// For example "<personal folder>\<AppName>\AppPermanentData.dat"; it must be set
				// before Deserialize, which reads from it.
				_permanentDataPath = System.IO.Path.Combine(User.GetLoggedOnUserPersonalFolderPath(), App.AppName);
				_permanentDataPath = System.IO.Path.Combine(_permanentDataPath, "AppPermanentData.dat");
				PermanentInfo.PermanentDataPath = _permanentDataPath;
				AppPermanentData = PermanentInfo.Deserialize();

                // Only a single argument in the form "/l=fr-FR" is acted on, matched exactly;
                // other single arguments are logged as warnings, and zero or several arguments are
                // ignored. If the culture fails to load, the default is kept.
                if (parms.Length == 1)
                {
                    sSplit = parms[0].Split('=');
                    if (sSplit[0].CompareTo("/l") == 0)
                    {
                        try
                        {
                            _localizationHelper.LoadCulture(sSplit[1]);
                        }
                        catch (Exception ex)
                        {
                            _diag.Debug(String.Format("Caught an exception in App_Startup. Error - {0}", 
                              ex.Message));
                        }
                    }
                    else
                    {
                        _diag.Warn(String.Format("Command line argument {0} is not recognized", sSplit[0]));
                    }
                }

            }
            catch (Exception ex)
            {
                // Startup failures are only logged once the logger exists, and the main window still opens.
                if (_diag != null)
                {
                    _diag.Debug(String.Format("Caught an exception in App_Startup. Error - {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Event that is fired when the application is exited.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
			// Saves remembered data such as the last firmware path; a failure only logs a warning.
			if (!PermanentInfo.Serialize(AppPermanentData))
			{
				string diagDataSaveError = GetStringResource("CannotAccessPermanentData", true);
				_diag.Warn("App:" + diagDataSaveError);
			}

        }
    }
}
