/*
 * Hands out one shared web service client, creating the client wrapper on the first call and
 * reusing it on later calls.
 */
using CommonUtilities.Interfaces;
using CommonUtilities.WebService;


namespace InstallationWizard.Factories
{
    public class WebServiceFactory
    {
        /// <summary>
        /// Starts null and is set only by GetWebService.
        /// </summary>
        private static IWebService _webService;

        public static IWebService GetWebService()
        {
            if (null == _webService)
            {
                 _webService = new ElrevexClientWrapper();
            }

            return _webService;
        }
    }
}
