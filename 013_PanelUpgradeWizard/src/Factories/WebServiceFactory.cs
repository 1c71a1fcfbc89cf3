/*
 * Creates one web service client on first use and returns it on every call.
 */
using CommonUtilities.Interfaces;
using CommonUtilities.WebService;

namespace PanelUpgradeWizard.Factories
{
	public class WebServiceFactory
	{
		private static IWebService _webService;

		public static IWebService GetWebService()
		{
			if (_webService == null)
			{
				_webService = new ElrevexClientWrapper();
			}
			return _webService;
		}
	}
}
