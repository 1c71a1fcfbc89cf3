using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// The MV3's HTTP parameter tables (name to value), as LegacyMv3StateDevice reads them.
    /// </summary>
    public class LegacyMv3DriverHttp
    {
        public Dictionary<string, string> SystemParameters = new Dictionary<string, string>();
        public Dictionary<string, string> AlarmServerParameters = new Dictionary<string, string>();
    }
}
