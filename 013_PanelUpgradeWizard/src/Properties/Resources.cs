using System.Globalization;

namespace PanelUpgradeWizard.Properties
{
	/// <summary>
	/// Application resources; Culture is the culture the user interface is shown in.
	/// </summary>
	public class Resources
	{
		private static CultureInfo resourceCulture;

		public static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}
	}
}
