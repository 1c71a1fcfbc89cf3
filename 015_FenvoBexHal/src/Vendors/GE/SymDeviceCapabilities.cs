using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    #region Capabilities

    // All the device Capabilities by Model of the Ge SymSafe and Ge dvmRe-CT series
    public class SymDeviceCapabilities
    {
        #region Class Variables

        //--------------------------
        // List to hold legacy DeviceType entries
        //--------------------------
        static private List<DeviceType> _legacyDevices = new List<DeviceType>();

        //--------------------------
        // List to hold Models that don't support SAC Motion Search
        //--------------------------
        static private List<string> _modelsWithMotionSearchDisabled = new List<string>();

        //-------------------------
        // List to hold supported capabilities of each device type
        //-------------------------
        static private Dictionary<DeviceType, DeviceCapabilities> _supportedCapabilities = new Dictionary<DeviceType, DeviceCapabilities>();

        //-------------------------
        // List to hold device types being used
        //-------------------------
        static private List<DeviceType> _deviceTypes = new List<DeviceType>();

        #endregion

        /// <summary>
        /// Static constructor runs once before first use and fills the shared static lists; nothing
        /// here guards against being called again.
        /// </summary>
        static SymDeviceCapabilities()
        {
            #region Device Models

            // The Legacy ordered list of models that translates to SymSafe
            string[] symSafeModels = new string[]
		    {
		    "SymSafe4",
		    "SymSafe8",
		    "SymSafe16",
		    "SymSafePro4",
		    "SymSafePro8",
		    "SymSafePro16",
		    "SymSafe"
		    };

            // Both spellings "CT II" and "CTII" are listed so either model string reported by a
            // recorder matches exactly.
            string[] dvmreCtModels = new string[] 
		    {
		    "DVMRe",
            "DVMRe-4Pro",
            "DVMRe-10Pro",
            "DVMRe-16Pro",
            "DVMRe-4CT",
            "DVMRe-10CT",
            "DVMRe-16CT",
            "DVMRe-4eZT",
            "DVMRe-10eZT",
            "DVMRe-16eZT",
            "DVMRe-4CT II",
            "DVMRe-10CT II",
            "DVMRe-16CT II",
            "DVMRe-4CTII",
            "DVMRe-10CTII",
            "DVMRe-16CTII"  
            };

            #endregion

            #region UnSupported Models

            // Exact, case-sensitive model strings with no motion search; they must match entries
            // in the DVMRe list character for character.
            _modelsWithMotionSearchDisabled.Add("DVMRe-4eZT");
            _modelsWithMotionSearchDisabled.Add("DVMRe-10eZT");
            _modelsWithMotionSearchDisabled.Add("DVMRe-16eZT");

            #endregion

            // First Populate the model list of each device type
            Dictionary<DeviceType, List<string>> tempVendorModelList = new Dictionary<DeviceType, List<string>>()
            {
                {DeviceType.SymSafe, new List<string>(symSafeModels)},
                {DeviceType.DvmreCt, new List<string>(dvmreCtModels)}
            };

            // Then Populate the specific device type
            _deviceTypes.AddRange(tempVendorModelList.Keys);
        }
    }

    #endregion
}
