/*
 * Turns a dynamic capability setting into a default value string: "Auto" for a tagged Auto entry,
 * otherwise a parsed integer default passed through Normalize with its bounds in order.
 */
using System;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class ConfigurationUtil
    {
        public static string GetDefaultCapability(dynamic setting)
        {
            dynamic raw = null;
            int min = 0;
            int max = 100;

            if (null == setting) { return null; }

            if (setting.Auto != null)
            {
                // An Auto entry ends the method here, giving "Auto" only when it has a tag and
                // null otherwise.
                return setting.Auto.tag != null ? "Auto" : null;
            }
            
            if (setting.@default != null || setting["default"] != null)
            {
                raw = int.Parse(setting.@default.Value);
            }
            
            // Read after the lowercase key, so a capitalised Default replaces a lowercase one when
            // both exist.
            if (setting.Default != null || setting["Default"] != null)
            {
                raw = int.Parse(setting.Default.Value);
            }
            
            // Bounds come from Manual when present, else from the setting itself; missing bounds
            // become 0 and 100, and a missing default falls back to min.
            if (setting.Manual == null)
            {
                min = setting.min != null ? int.Parse(setting.min.Value) : 0;
                max = setting.max != null ? int.Parse(setting.max.Value) : 100;
                raw = raw == null ? min : raw;
            }
            else
            {
                min = setting.Manual.min != null ? int.Parse(setting.Manual.min.Value) : 0;
                max = setting.Manual.max != null ? int.Parse(setting.Manual.max.Value) : 100;
                raw = raw == null ? min : raw;
            }

            // Reversed bounds are swapped, so min 80 and max 20 calls Normalize(20, 80, raw).
            if (min <= max)
            {
                raw = Normalize(min, max, raw);
            }
            else if (min > max)
            {
                raw = Normalize(max, min, raw);
            }

            return Convert.ToString(raw);
        }
    }
}
