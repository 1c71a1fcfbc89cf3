/*
 * Starts the WPF wizard. On startup it registers the language resource dictionaries, selects
 * en-US, fills a shared table of time zone display strings, and then reads command line switches
 * that set the culture, the proxy flag and the panel discovery filter. The single App instance is
 * kept in a static field, so static helpers such as string resource lookup and the time zone table
 * can reach its logger and localization helper. The constructor must run before those helpers are
 * called. App_Startup must run before the time zone table and option properties hold anything but
 * defaults.
 */
using System;
using System.Data;
using System.Windows;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using CommonUtilities.Diagnostics;
using CommonUtilities.Data;
using CommonUtilities.General;
using InstallationWizard.Resources;
using System.Security;

namespace InstallationWizard
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Static members reach this logger through _app, so it can only be used after the
        /// constructor has run. App_Startup creates it again.
        /// </summary>
        log4net.ILog _diag = null;
        static int _lcid = 1033;

        private static App _app;
        private static LocalizationHelper _localizationHelper;
        /// <summary>
        /// Shared table that ReadTZs fills in line order. Slots past the last line read stay null,
        /// and GetLocalizedTZStrings returns this same array instead of a copy, so callers see
        /// later refills.
        /// </summary>
        static string[] _tzArray = new string[500];
        private static bool _useDefaultProxy;
        /// <summary>
        /// Holds the enum's zero value until a /f switch is parsed.
        /// </summary>
        private static Constants.FILTER_BY_PANEL_TYPE _filterByPanelType;
        public App()
        {
            // Storing the instance first lets static members such as GetStringResource log through
            // _app._diag.
            _app = this;
            _diag = Logger.Create(this, null);
            _localizationHelper = new LocalizationHelper();
        }

        public static App GetApp { get { return _app; } }
        public static int LCID { get { return _lcid; } }

        public static string GetStringResource(string stringName)
        {
            string stringResourceValue = string.Empty;

            // Any exception from the resource manager is logged as a warning and the empty string
            // is returned. A name missing from the resource set makes GetString return null, which
            // is passed back unchanged.
            try
            {
                stringResourceValue = StringResources.ResourceManager.GetString(stringName, StringResources.Culture);
            }
            catch (Exception exp)
            {
                _app._diag.Warn(string.Format("Caught an exception trying to load a string({0}) from the resource dictionary. Error - {1}", stringName, exp.Message));
            }

            return stringResourceValue;
        }

        private static void InitializeLanguageDictionary()
        {
            _localizationHelper.AddLanguageDictionary("English", StringResources.English);
            _localizationHelper.AddLanguageDictionary("French", StringResources.French);
            _localizationHelper.AddLanguageDictionary("Spanish", StringResources.Spanish);
            _localizationHelper.AddLanguageDictionary("Dutch", StringResources.Dutch);
            _localizationHelper.AddLanguageDictionary("Portuguese-Br", StringResources.PortugueseBr);
            _localizationHelper.AddLanguageDictionary("German", StringResources.German);
            _localizationHelper.AddLanguageDictionary("Italian", StringResources.Italian);
            _localizationHelper.AddLanguageDictionary("Swedish", StringResources.Swedish);
            _localizationHelper.AddLanguageDictionary("Turkish", StringResources.Turkish);
            _localizationHelper.AddLanguageDictionary("Finnish", StringResources.Finnish);
            _localizationHelper.AddLanguageDictionary("Chinese", StringResources.Chinese);
        }

        public static string CurrentCulture { get { return _localizationHelper.CurrentCulture; } }
        public static string LoadCulturePreference(string culture)
        {
            // The helper's result is followed by a reload of the time zone table, so every culture
            // change refills _tzArray before the language name is returned.
            string selectedLanguage = _localizationHelper.LoadCulturePreference(culture);
            _app.ReadTZs(selectedLanguage);
            return (selectedLanguage);
        }

        private void DisplayCommandLineArguments()
        {
            _diag.Info("Valid command line argument are as follows:");
            _diag.Info("/l=<lcid> : language perference (i.e. /l=1033 - english)");
            _diag.Info("/f=<int> :  discovery filter 1 = TruPortal, 2 = NGP, 3 = goEntry");
            _diag.Info("/p=<bool> : 1 = use default proxy, 0 = by pass default proxy");
        }

        public static bool UseDefaultProxy { get{ return _useDefaultProxy; }}
        public static Constants.FILTER_BY_PANEL_TYPE FilterByPanelType { get { return _filterByPanelType; } }
        
        public static string ResolveUniCodeChars(string s)
        {
            MatchCollection matches = Regex.Matches(s, @"\\u([0-9A-F]{4})");
            for (int i = 0; i < matches.Count; i++)
            {
                // Replace swaps every occurrence of the matched escape. A repeated escape is
                // therefore fully handled by its first match, and later matches find nothing left
                // to replace.
                s = s.Replace(matches[i].Groups[0].Value, ((char)int.Parse(matches[i].Groups[1].Value, NumberStyles.HexNumber)).ToString());
            }
            return s;
        }

        public static string[] GetLocalizedTZStrings()
        {
            return _tzArray;
        }

        bool ReadTZs(string culture)
        {
            // Each line of the embedded TZ.Timezones text is taken as key=value. The part after
            // the first '=' (and before any second '=') goes into the next slot, starting at index
            // 0.
            using (StringReader rdr=new StringReader(TZ.Timezones))
            {
                string line;
                int index = 0;
                while ((line = rdr.ReadLine()) != null)
                {
                    line = line.Split('=')[1];
                    _tzArray[index] = ResolveUniCodeChars(line);
                    index++;
                }
            }
            return true;
        }

        private void App_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                _lcid = 1033; // English (i.e. US - en-US)

                _diag = Logger.Create(this, null);

                string[] args = e.Args;
                string[] arg = null;

                _useDefaultProxy = false;

                // The dictionaries must be registered before LoadCulturePreference runs. That call
                // selects en-US as the baseline and loads the time zone table before any switch
                // can change the culture.
                InitializeLanguageDictionary();

                LoadCulturePreference("en-US");
                if (args.Length > 0)
                {
                    foreach (string argument in args)
                    {
                        // Switches take the form /x=value. A switch without '=' leaves arg with
                        // one element, so reading arg[1] throws.
                        arg = argument.Split('=');
                        if (arg[0].CompareTo("/l") == 0)
                        {
                            try
                            {
                                // A bad or missing /l value is logged at debug level, and the loop
                                // goes on with the next switch.
                                _localizationHelper.LoadCulture(arg[1]);
                            }
                            catch (Exception expCul)
                            {
                                _diag.Debug(string.Format("Caught an exception in App_Startup. Error - {0}", expCul.Message));
                            }
                        }
                        else if(arg[0].CompareTo("/p") == 0)
                        {
                            // Only 1 enables the proxy, and any other number disables it. A
                            // non-numeric value throws to the outer catch, which skips the
                            // remaining switches.
                            int c = Convert.ToInt32(arg[1]);
                            _useDefaultProxy = (c == 1) ? true : false;
                        }
                        else if (arg[0].CompareTo("/f") == 0)
                        {
                            _filterByPanelType = (Constants.FILTER_BY_PANEL_TYPE)Convert.ToInt32(arg[1]);
                            // A numeric value outside the enum's TRUPORTAL..GOENTRY range falls
                            // back to TRUPORTAL. A non-numeric value throws to the outer catch.
                            if (_filterByPanelType < Constants.FILTER_BY_PANEL_TYPE.TRUPORTAL || _filterByPanelType > Constants.FILTER_BY_PANEL_TYPE.GOENTRY)
                            {
                                _filterByPanelType = Constants.FILTER_BY_PANEL_TYPE.TRUPORTAL;
                            }
                        }
                        else
                        {
                            // An unrecognized switch is logged together with the usage text, and
                            // processing continues.
                            _diag.Warn(string.Format("Command line argument {0} is not recognized", arg[0]));
                            DisplayCommandLineArguments();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures here are only logged, so the application keeps starting with whatever
                // options were set before the exception.
                _diag.Debug(string.Format("Caught an exception in App_Startup. Error - {0}", exp.Message));
            }
        }
    }
}
