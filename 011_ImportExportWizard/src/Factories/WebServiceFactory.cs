using CommonUtilities.Interfaces;
using CommonUtilities.WebService;

namespace ImportExportWizard.Factories
{
    /// <summary>
    /// Manufactors a new IWebService object if one needs to be created.
    /// </summary>
    public class WebServiceFactory
    {
        /// <summary>
        /// Web service secondary class stand-in.
        /// </summary>
        private static IWebService mWebService;

        /// <summary>
        /// Gets the web service object.
        /// </summary>
        /// <returns>An instance to the web service object.</returns>
        public static IWebService GetWebService()
        {
            if (mWebService == null)
            {
                mWebService = new ElrevexClientWrapper();
            }

            return mWebService;
        }
    }
}
