/*
 * Returns a setting's default text: the Default value when set, otherwise the value of the first
 * discrete Manual entry named "tag", else null.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class ConfigurationUtil
	{

		public static string GetDefaultCapabilityText(dynamic setting)
		{
			if (setting == null)
				return null;

			// A Default whose Value is null falls through to the Manual lookup.
			string text = setting.Default != null ? setting.Default.Value : null;
			if (text != null)
				return text;

			if (setting.Manual == null)
				return null;

			if (setting.Manual.DiscreteValue != null)
				foreach (var item in setting.Manual.DiscreteValue)
					if(item != null && item.Name == "tag")
						return item.Value;

			return null;
		}
	}
}
