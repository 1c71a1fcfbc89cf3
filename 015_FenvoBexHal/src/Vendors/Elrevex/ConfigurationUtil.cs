using System.Data.SqlClient;
using System.Web.Script.Serialization;
using ResolutionModel = FenvoBex.Hal.Vendors.Elrevex.Resolution;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class ConfigurationUtil
	{
		/// <summary>
		/// Returns the default resolution held in the setting; for a list, the first entry is used.
		/// </summary>
		/// <param name="setting">The default settings of the camera.</param>
		/// <param name="videoStandard">The video standard.</param>
		/// <returns>The default resolution, empty if the setting holds none.</returns>
		public static ResolutionModel GetDefaultResolution(dynamic setting, string videoStandard)
		{
			var resolution = new ResolutionModel();
			// A missing resolution yields an empty model rather than failing.
			if(setting.Resolution == null)
			{
				return resolution;
			}
			// Matched by runtime type name, so a JSON array (JArray) takes the list path; any
			// other value, such as a single object, is read directly.
			if (setting.Resolution.GetType().Name == "JArray")
			{			                  
                foreach (dynamic resolutionType in setting.Resolution)
                {
					// .Value unwraps the JSON token, so height and width must exist in each entry.
					resolution.Height = resolutionType.height.Value;
					resolution.Width = resolutionType.width.Value;
                    // Only the first entry is used; an empty array leaves the resolution empty.
                    break;
                }
			}
            else
            {
				resolution.Height = setting.Resolution.height.Value;
                resolution.Width =  setting.Resolution.width.Value;
            }
			return resolution;
		}
	}
}
