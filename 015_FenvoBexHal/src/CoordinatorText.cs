/*
 * Loads localized UI text from resource files embedded in this assembly. The language comes from
 * the thread culture at startup, or later from a display name. SetResourceManager narrows a
 * language code through fallbacks. It calls LoadResourceManager, which returns a manager only when
 * an embedded file exists for that exact code. GetText tries the chosen language, then English,
 * then a placeholder. GetSupportedLanguages builds the display-name list and the name-to-code map
 * that SetLanguage reads, so it must run before SetLanguage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace FenvoBex.Hal
{
    static class CoordinatorText
    {
        /// <summary>
        /// Manager for the active language, replaced on every SetResourceManager call; that method
        /// throws rather than leave it null.
        /// </summary>
        static ResourceManager _resourceManager;
        /// <summary>
        /// Loaded once from the "en" files and consulted by GetText when the active language lacks
        /// a key.
        /// </summary>
        static ResourceManager _resourceManagerEnglish;
 	    /// <summary>
 	    /// Manifest resource names, read on the first LoadResourceManager call and reused
 	    /// afterwards.
 	    /// </summary>
 	    static string[] _languageResources;

        private static List<string> _languagesSupported;  
        private static Dictionary<string,string> _languagesAndCodesMap; 

        static CoordinatorText()
        {
            // Culture names become file codes by swapping '-' for '_' and lowercasing, so "pt-BR"
            // becomes "pt_br".
            SetResourceManager(Thread.CurrentThread.CurrentCulture.Name.Replace("-", "_").ToLower());
            _resourceManagerEnglish = LoadResourceManager("en");
        }

        private static void SetResourceManager(string languageCode)
        {
            _resourceManager = LoadResourceManager(languageCode);

            /// Check to see it if best matches a supported language.
            /// If not, try more general matches.
            if (_resourceManager == null)
            {
                ///Format language code.
                if (languageCode.StartsWith("zh"))
                {
                        // Every Chinese variant falls back to the zh_tw file.
                        languageCode = "zh_tw";
                }
                else if (languageCode.StartsWith("pt"))
                {
                    if (languageCode != "pt_br")
                        languageCode = "pt";
                }                else
                {
                    /// Language aren't like other cultures at all, so
                    /// forget the region size and just use the Language field.
                    languageCode = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                }

                /// Second chance.
                _resourceManager = LoadResourceManager(languageCode);
            }

            /// Default to English if no luck.
            if (_resourceManager == null)
            {
                _resourceManager = LoadResourceManager("en");
            }

            if (_resourceManager == null)
            {
                throw new Exception("No english language text found.");
            }
        }

        private static ResourceManager LoadResourceManager(string languageCode)
        {
            /// Retrieve a list of all the files that are
            /// compiled into the app.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            if (_languageResources == null)
            {
                _languageResources = myAssembly.GetManifestResourceNames();
            }

            string languageFilePrefix = string.Format("{0}",typeof(CoordinatorText).Namespace);
            // For code "de" the base name is "FenvoBex.Hal.Localized_Strings.Text_de", and the
            // embedded file must be that plus ".resources".
            string languageFileBase = string.Format("{0}.Localized_Strings.Text_{1}", languageFilePrefix,languageCode);
            string languageFile = string.Format("{0}.resources"
                                                , languageFileBase);

            /// Find the resource file that we are looking for.
            /// Return null if we don't find one.
            foreach (string s in _languageResources)
            {
                // The comparison is exact and case-sensitive, so codes must already be lowercase
                // with underscores.
                if (s == languageFile)
                {
                    return new ResourceManager(languageFileBase, myAssembly);
                }
            }

            return null;
        }

        public static string GetText(TextId textId)
        {
            // GetString returns null for an absent key, which sends the lookup on to English.
            string retVal = _resourceManager.GetString(textId.ToString());
            if (retVal != null)
            {
                return retVal;
            }

            retVal = _resourceManagerEnglish.GetString(textId.ToString());
            if (retVal != null)
            {
                return retVal;
            }
            return "<unknown string>";
        }

        public static List<string> GetSupportedLanguages()
        {
            // After the first call the cached list is returned, and the map is left unchanged.
            if (_languagesSupported != null)
                return _languagesSupported;

            string[] allResources = Assembly.GetExecutingAssembly().GetManifestResourceNames();

            //Make language list
            _languagesSupported = new List<string>();
            _languagesAndCodesMap = new Dictionary<string, string>();
            List<string> LocalLanguagesFileNameList = new List<string>();
            List<string> LocalLanguagesFileCodeList = new List<string>();
            int prefixSeqIndex = 0;
            foreach (string s in allResources)
            {
                if (s.Contains("Localized_Strings"))
                {
                    LocalLanguagesFileNameList.Add(s.ToString());
                    if (s.EndsWith("Text_en.resources"))
                    {
                        // Marks where ".resources" begins in the English file name; any file whose
                        // last dot lies further right is read as a five-character code.
                        prefixSeqIndex = s.LastIndexOf('.');
                    }
                }
            }
             
            foreach (string s in LocalLanguagesFileNameList)
            {
                string fileCode;

                int firstUnderScore = s.LastIndexOf('_');
                int lastDot = s.LastIndexOf('.');

                if (lastDot > prefixSeqIndex)
                {
                    // For "...Text_pt_br.resources" the last '_' precedes "br", so starting two
                    // characters earlier and stopping at the last dot yields "pt_br".
                    fileCode = s.Substring(firstUnderScore - 2, lastDot - firstUnderScore + 2);
                }
                else
                {
                    // A two-letter file such as "...Text_en.resources" yields the text between the
                    // last '_' and the last dot, "en".
                    fileCode = s.Substring(firstUnderScore + 1, lastDot - firstUnderScore - 1);
                }

                LocalLanguagesFileCodeList.Add(fileCode.Replace('_', '-').ToString());
            }

            return GetLanguageDisplayNameFromCode(LocalLanguagesFileCodeList);
        }

        private static List<string> GetLanguageDisplayNameFromCode(List<string> languageCodes)
        {
            foreach (string s in languageCodes)
            {
                string displayName = string.Empty;
                if (s == "zh-tw")
                {
                    displayName = "Chinese(Traditional)";
                }
                else
                {
                    displayName = new CultureInfo(s).DisplayName;
                }

                _languagesSupported.Add(displayName);
                // Dictionary.Add throws if two codes give the same display name.
                _languagesAndCodesMap.Add(displayName, s.Replace('-', '_'));
            }

            return _languagesSupported;
        }

        
        public static void SetLanguage(string language)
        {
            string languageCode;
            // The map exists only after GetSupportedLanguages has run, and the argument must be
            // one of the display names it returned.
            _languagesAndCodesMap.TryGetValue(language, out languageCode);
            SetResourceManager(languageCode);
        }
    }
 }
