using System;
using System.Windows;
using log4net;
using CommonUtilities.Diagnostics;
using CommonUtilities.General;

namespace ImportExportWizard
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region Variable Declarations

        /// <summary>
        /// Created again in App_Startup. GetStringResource writes its warnings through this
        /// instance, which it reaches via _app.
        /// </summary>
        private ILog _diag;

        /// <summary>
        /// LCID (language code identifier)
        /// </summary>
        private static int _lcid;

        /// <summary>
        /// Reference to APP instance
        /// </summary>
        private static App _app;

        /// <summary>
        /// Localization helper instance to load/change the languages
        /// </summary>
        private static LocalizationHelper _localizationHelper;

        #endregion Variable Declarations

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public App()
        {
            // _app is assigned only here. Until the App constructor has run, GetApp returns null
            // and GetStringResource cannot log.
            _app = this;
            _diag = Logger.Create(this);

            _localizationHelper = new LocalizationHelper();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets App instance
        /// </summary>
        public static App GetApp
        {
            get { return _app; }
        }

        /// <summary>
        /// Gets LCID (language code identifier)
        /// </summary>
        public static int LCID
        {
            get { return _lcid; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Gets a string from the resource dictionary and logs an error if it does not exist.
        /// </summary>
        /// <param name="stringName">Name of the resource to retrieve.</param>
        /// <param name="logError">Allows calling code to suppress logging an error for un-retrievable resources.</param>
        /// <returns>The requested string from the resource dictionary</returns>
        public static string GetStringResource(string stringName, bool logError = true)
        {
            // This stays empty only when GetString throws. ResourceManager.GetString returns null
            // for a name it cannot find, so callers can receive null with no warning logged.
            var stringValue = string.Empty;
            try
            {
                stringValue = ImportExportWizard.Resources.StringResources.ResourceManager.GetString(stringName, ImportExportWizard.Resources.StringResources.Culture);
            }
            catch (Exception e)
            {
                if (logError)
                {
                    _app._diag.Warn(
                        string.Format(
                            "Caught an exception trying to load a string({0}) from the resource dictionary. Error - {1}",
                            stringName, e.Message));
                }
            }
            return stringValue;
        }

        /// <summary>
        /// Method to initialize localization dictionaries with compiled string dictionaries.
        /// </summary>
        private void InitializeLanguageDictionary()
        {
            _localizationHelper.ClearDictionary();
            _localizationHelper.AddLanguageDictionary("English", ImportExportWizard.Resources.StringResources.English);
            _localizationHelper.AddLanguageDictionary("French", ImportExportWizard.Resources.StringResources.French);
            _localizationHelper.AddLanguageDictionary("Spanish", ImportExportWizard.Resources.StringResources.Spanish);
            _localizationHelper.AddLanguageDictionary("Dutch", ImportExportWizard.Resources.StringResources.Dutch);
            _localizationHelper.AddLanguageDictionary("Portuguese-Br", ImportExportWizard.Resources.StringResources.PortugueseBr);
            _localizationHelper.AddLanguageDictionary("German", ImportExportWizard.Resources.StringResources.German);
            _localizationHelper.AddLanguageDictionary("Italian", ImportExportWizard.Resources.StringResources.Italian);
            _localizationHelper.AddLanguageDictionary("Swedish", ImportExportWizard.Resources.StringResources.Swedish);
            _localizationHelper.AddLanguageDictionary("Turkish", ImportExportWizard.Resources.StringResources.Turkish);
            _localizationHelper.AddLanguageDictionary("Finnish", ImportExportWizard.Resources.StringResources.Finnish);
            _localizationHelper.AddLanguageDictionary("Chinese", ImportExportWizard.Resources.StringResources.Chinese);
        }

        /// <summary>
        /// Get current culture.
        /// </summary>
        public String CurrentCulture
        {
            get { return _localizationHelper.CurrentCulture; }
        }

        /// <summary>
        /// Load culture preference.
        /// </summary>
        /// <param name="culture">culture string.</param>
        public String LoadCulturePreference(String culture)
        {
            return _localizationHelper.LoadCulturePreference(culture);
        }

        /// <summary>
        /// Application Startup Event hadler.
        /// Perform: Initialize logger. Initialize APP modules. Open MainWindow.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">e.</param>
        private void App_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // Only this line assigns _lcid, so LCID stays 1033 even when /l selects another UI
                // language.
                _lcid = 1033; //Falls back onto English and sets GetApp.Lcid. This is the LCID of the server, handles the date and time format 

                _diag = Logger.Create(this);

                string[] args = e.Args;
                string[] lcidArgs = null;

                // The dictionaries are registered before en-US and any /l culture are loaded
                // below.
                InitializeLanguageDictionary();

                //Specify some initial language.
                LoadCulturePreference("en-US");

                // Only a single argument is read, as /l=<culture> or /s. With zero or several
                // arguments the UI stays en-US. Matching is case-sensitive, so /L is reported as
                // unrecognized.
                if (args.Length == 1)
                {
                    // For /l=fr-FR this gives {"/l", "fr-FR"}. A bare /l gives one element, so
                    // lcidArgs[1] throws, the inner catch logs it, and en-US remains.
                    lcidArgs = args[0].Split('=');
                    if (lcidArgs[0].CompareTo("/l") == 0)
                    {
                        try
                        {
                            _localizationHelper.LoadCulture(lcidArgs[1]);
                        }
                        catch (Exception ex)
                        {
                            _diag.Debug(string.Format("Caught an exception in App_Startup. Error - {0}", ex.Message));
                        }
                    }
                    else
                    {
                        // /s is accepted without a warning and changes nothing here.
                        if (lcidArgs[0].CompareTo("/s") != 0)
                        {
                            _diag.Warn(string.Format("Command line argument {0} is not recognized", lcidArgs[0]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at Debug only. Startup is not aborted, and the StartupUri
                // window still opens.
                _diag.Debug(string.Format("Caught an exception in App_Startup. Error - {0}", ex.Message));
            }
        }
        #endregion Methods
    }
}
