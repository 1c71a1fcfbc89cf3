using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace CommonUtilities.General
{
    /// <summary>
    /// Keeps the languages a program offers (name and display text) and switches the culture the
    /// program's resources are read in.
    /// </summary>
    public class LocalizationHelper
    {
        private readonly Dictionary<string, string> _languageDictionary = new Dictionary<string, string>();
        private string _currentCulture = CultureInfo.CurrentUICulture.Name;

        public string CurrentCulture
        {
            get { return _currentCulture; }
        }

        public void AddLanguageDictionary(string language, string displayText)
        {
            _languageDictionary[language] = displayText;
        }

        public void ClearDictionary()
        {
            _languageDictionary.Clear();
        }

        /// <summary>
        /// Makes the culture (e.g. "fr-FR") current for this thread and for threads started later;
        /// an unknown name throws CultureNotFoundException.
        /// </summary>
        public void LoadCulture(string cultureName)
        {
            CultureInfo culture = new CultureInfo(cultureName);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            _currentCulture = culture.Name;
        }

        /// <summary>
        /// Loads the preferred culture if it is known and returns the culture now in use.
        /// </summary>
        public string LoadCulturePreference(string cultureName)
        {
            try
            {
                LoadCulture(cultureName);
            }
            catch (CultureNotFoundException)
            {
            }
            return _currentCulture;
        }
    }
}
