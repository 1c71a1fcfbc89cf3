/*
 * Works out which video codecs a camera type offers and which video standards a channel reports.
 * Camera type strings are treated as a base type name followed by an optional codec token.
 * GetCodecsByCameraType strips that token from the selected entry and from each list entry with
 * GetSeparatedCameraType. For every entry whose base name matches, it takes the codec with
 * GetSeparatedCodecType. GetVideoStandards reads standards from a dynamic capabilities object that
 * holds either one value or a JSON array.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class ConfigurationUtil
    {
        /// <summary>
        /// Returns the codecs available for the selected camera type.
        /// If cameraTypes does not contain the selectedCameraType,
        /// it will return an empty List.
        /// </summary>
        public static List<string> GetCodecsByCameraType(string selectedCameraType, List<string> cameraTypes)
        {
            List<string> codecstTypes = new List<string>();
            
            // The null coalescing lets Split run on a missing selection, and Split always returns
            // at least one element, so index 0 is safe; the first space-separated word names the
            // manufacturer.
            string[] sepDeviceName = (selectedCameraType ?? string.Empty).Split(' ');            
            EquipmentManufacturer em = EquipmentManufacturerConverter.GetEquipmentManufacturer(sepDeviceName[0]);
            
            // This manufacturer check runs before the empty-input test, so an Interlogix selection
            // returns H264 even when cameraTypes is empty.
            if(em == EquipmentManufacturer.Interlogix)
            {
                codecstTypes.Add("H264");
                return codecstTypes;
            }

            if (string.IsNullOrEmpty(selectedCameraType) || cameraTypes.Count <= 0)
            {
                // Here the result is null, not an empty list; callers must handle both.
                return null;
            }
            
            selectedCameraType = GetSeparatedCameraType(selectedCameraType);            

            foreach (string item in cameraTypes)
            {
                string mConfig = GetSeparatedCameraType(item);
                
                // Entries that differ only by codec token share a base name, so each match adds
                // one codec; Contains keeps duplicates out.
                if (selectedCameraType.Equals(mConfig))
                {
                    String codec = GetSeparatedCodecType(item);
                    if (!codecstTypes.Contains(codec))
                    {
                        codecstTypes.Add(codec);
                    }
                }
            }

            return codecstTypes;
        }

        public static string GetSeparatedCodecType(string cameraType)
        {
            String separatedCodecType = string.Empty;

            if (string.IsNullOrEmpty(cameraType))
                return separatedCodecType;

            // MJPEG is the fallback for any non-empty name without an MPEG4 or H264 token, e.g. "A
            // B" yields "MJPEG".
            separatedCodecType = "MJPEG";

            if (IsExceptionMJPEGCameraTypeName(cameraType))
            {
                return "MJPEG";
            }

            // MPEG4 is checked before H264, so a name containing both yields "MPEG4".
            if (cameraType.Contains("MPEG4") || IsExceptionCameraTypeName(cameraType))
            {
                separatedCodecType = "MPEG4";
            }
            else if (cameraType.Contains("H264"))
            {
                separatedCodecType = "H264";
            }

            return separatedCodecType;
        }

        public static bool IsExceptionCameraTypeName(string cameraType)
        {
            if (cameraType.Equals("Bosch VideoJet 8008 MJPEG") ||
                cameraType.Equals("Bosch VideoJet V8-X4 MJPEG") ||
                cameraType.Equals("Bosch VideoJet V8-X8 MJPEG") ||
                cameraType.Equals("Bosch Dinion IP NWC-0495 MJPEG"))
            {
                return true;
            }

            return false;
        }

        public static bool IsExceptionMJPEGCameraTypeName(string cameraType)
        {
            if (cameraType.Equals("Bosch VideoJet 8008 MJPEG") ||
                cameraType.Equals("Bosch VideoJet V8-X4 MJPEG") ||
                cameraType.Equals("Bosch VideoJet V8-X8 MJPEG") ||
                cameraType.Equals("Bosch Dinion IP NWC-0495 MJPEG"))
            {
                return true;
            }

            return false;
        }

        public static string GetSeparatedCameraType(string cameraType)
        {
            if(IsExceptionMJPEGCameraTypeName(cameraType))
            {
                if (cameraType.Contains("MJPEG"))
                {
                    // Replace removes every occurrence of the token, and TrimEnd drops the space
                    // left before it; "X Y MJPEG" becomes "X Y".
                    return cameraType = cameraType.Replace("MJPEG", string.Empty).TrimEnd();
                }

                return cameraType;
            }

            // As in codec detection, MPEG4 wins over H264, e.g. "A B H264" becomes "A B" but "A
            // MPEG4 H264" keeps "H264".
            if (cameraType.Contains("MPEG4"))
            {
                cameraType = cameraType.Replace("MPEG4", string.Empty).TrimEnd();
            }
            else if (cameraType.Contains("H264"))
            {
                cameraType = cameraType.Replace("H264", string.Empty).TrimEnd();
            }

            return cameraType;
        }

        public static List<string> GetVideoStandards(Object channelCaps)
        {
            List<string> videoStandardsList = null;

            // Returns null, not an empty list, when the capabilities carry no VideoStandards.
            if ((channelCaps as dynamic).VideoSource.VideoStandards != null)
            {
                videoStandardsList = new List<string>();

                // The runtime type name tells a JSON array of standards apart from a single value.
                // Each array element's Value is cast to string.
                if ((channelCaps as dynamic).VideoSource.VideoStandards.VideoStandard.GetType().Name == "JArray")
                {
                    foreach (object item in (channelCaps as dynamic).VideoSource.VideoStandards.VideoStandard)
                    {
                        videoStandardsList.Add((string)(item as dynamic).Value);
                    }
                }
                else
                {
                    object videoStandardsObj = (channelCaps as dynamic).VideoSource.VideoStandards.VideoStandard;
                    videoStandardsList.Add((string)(videoStandardsObj as dynamic).Value);
                }
            }

            return videoStandardsList;
        }
    }
}
