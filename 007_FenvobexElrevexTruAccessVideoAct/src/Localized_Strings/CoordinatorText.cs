using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings
{
    /// <summary>
    /// Picks the viewer's text set. A language with no embedded Text_{code}.resources falls back to
    /// en-US, so the en-US set must always stay embedded.
    /// </summary>
    internal static class CoordinatorText
    {
        private static ResourceManager _resourceManager;
        private static string[] _languageResources;

        static CoordinatorText()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();

            executingAssembly.GetManifestResourceNames();

            string cultureName = Thread.CurrentThread.CurrentCulture.Name;

            // The culture name is edited before lookup: "en-IN" becomes "en-US", because there is
            // no en-IN set.
            if (cultureName.IndexOf("en-IN") > -1)//en-IN is not supported in Embedded
            {
                cultureName= cultureName.Replace("IN", "US");
            }
            
            SetResourceManager(cultureName);
        
        }

        /// <summary>
        /// This method retrieves the language display name from the language code.
        /// </summary>
        /// <param name="languageCode">ISO 639-1 and RFC 4646 standard two character language code.</param>
        /// <returns>string.</returns>
        public static string GetLanguageDisplayName(string languageCode)
        {
            CultureInfo myCutureInfo = new CultureInfo(languageCode);
            // For Chinese cultures the full name is returned (language plus region or script),
            // since the parent name alone would be too vague. For all others only the parent
            // language name is returned. An unknown code makes the CultureInfo constructor throw.
            if (myCutureInfo.Parent.EnglishName.Contains("Chinese"))
            { 
                return myCutureInfo.DisplayName;
            }
            else
                return myCutureInfo.Parent.DisplayName;
        }

        /// <summary>
        /// This method sets the ResourceManager for the language passed in.
        /// </summary>
        /// <param name="languageCode">ISO 639-1 and RFC 4646 standard two character language code.</param>
        public static void SetResourceManager(string languageCode)
        {
            _resourceManager = LoadResourceManager(languageCode) ?? LoadResourceManager("en-US");
        }

        /// <summary>
        /// This method loads the ResourceManager for the language passed in.
        /// </summary>
        /// <param name="languageCode">ISO 639-1 and RFC 4646 standard two character language code.</param>
        /// <returns>ResourceManager.</returns>
        public static ResourceManager LoadResourceManager(string languageCode)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // Resource names are read once and reused for all later language switches.
            if (_languageResources == null)
            {
                _languageResources = executingAssembly.GetManifestResourceNames();
            }
            string baseResourceName = string.Format("{0}", typeof(CoordinatorText).Namespace); // baseName = "Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings"
            // For example, "de-DE" gives
            // "Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings.Text_de-DE". The
            // file name adds ".resources". The match below is exact and case-sensitive.
            string languageResourceName = string.Format("{0}.Text_{1}", baseResourceName, languageCode);
            string languageResourceFileName = string.Format("{0}.resources", languageResourceName);

            foreach (string resourceName in _languageResources)
            {
                if (resourceName == languageResourceFileName)
                    return new ResourceManager(languageResourceName, executingAssembly);
            }

            return null;
        }

        public static string GetText(TextId textId)
        {
            // The enum member name is the resource key. A key with no entry returns null.
            return _resourceManager.GetString(textId.ToString());
        }
    }
}
