/*
 * Reads the source entries of a dynamic capabilities object, each with a Name that is parsed as a
 * manufacturer token, a model token and optional PTZ and codec tokens, and turns them into name
 * lists, a name-to-source map or one matching source. GetCameraCapabilities first rewrites the
 * given Camera's Model, and for Interlogix also its Codec, in place through one of the two private
 * normalizers. It then scans the sources for the first whose name fits that normalized model,
 * manufacturer and codec, so callers see the changed Camera afterwards.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class ConfigurationUtil
    {
        /// <summary>
        /// Each name loses one codec tag: H264 is checked first, so MPEG4 stays if both occur.
        /// Every occurrence of the chosen tag is removed but surrounding spaces are kept, so
        /// "Interlogix X H264" becomes "Interlogix X " with a trailing space. Duplicate names are
        /// kept.
        /// </summary>
        public static List<string> GetSeperatedCameraNames(dynamic capabilities)
        {
            List<string> cameraNames = new List<string>();
            foreach (var source in capabilities.Sources.Source)
            {
                string cameraName = (string)source.Name;
                if (cameraName.IndexOf("H264") != -1)
                {
                    cameraName = cameraName.Replace("H264", String.Empty);
                }
                else if (cameraName.IndexOf("MPEG4") != -1)
                {
                    cameraName = cameraName.Replace("MPEG4", String.Empty);
                }
                cameraNames.Add(cameraName);
            }
            return cameraNames;
        }

        /// <summary>
        /// Maps each source Name to its dynamic source object, and returns null for a null
        /// capabilities object. Dictionary.Add throws ArgumentException if two sources share a
        /// Name.
        /// </summary>
        public static Dictionary<string, object> GetSourceTypes(dynamic capabilities)
        {
            Dictionary<string, object> dictionary = null;

            if (capabilities == null)
            {
                return null;
            }

            dictionary = new Dictionary<string, object>();
            foreach (var source in capabilities.Sources.Source)
            {
                dictionary.Add((string)source.Name, source);
            }
            return dictionary;
        }

        public static dynamic GetCameraCapabilities(dynamic capabilities, Camera camera)
        {
            EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
            if (manufacturer == EquipmentManufacturer.Interlogix)
            {
                GetCorrectInterlogixModel(camera);
            }
            else
            {
                GetCorrectCameraModel(camera);
            }

            // Only the first space-separated token of the normalized model is compared, so a
            // trailing " PTZ" in the model is ignored here.
            var cameraModelSplit = camera.Model.Split(' ');
            string cameraModel = cameraModelSplit[0];
            foreach (var source in capabilities.Sources.Source)
            {
                string cameraName = (string)source.Name;
                var seperatedName = cameraName.Split(' ');
                // A name with no space ends the whole search with an exception, even if a later
                // source would match. An unknown manufacturer token below does the same.
                if (seperatedName.Length < 2)
                {
                    throw new Exception(string.Format("Camera [{0}] didn't contain both a manufacturer and model", cameraName));
                }

                manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(seperatedName[0]);
                if (manufacturer == EquipmentManufacturer.Unknown)
                {
                    throw new Exception(string.Format("The manufacturer {0} isn't supported", seperatedName[0]));
                }

                // Case-insensitive substring test, so a model of "TVD-M12xxV-2" also passes for a
                // "TVD-M12xxV-2+" source; the regex below makes the finer choice.
                if (seperatedName[1].ToUpper().Contains(cameraModel.ToUpper()))
                {
                    // Find first camera that has the same model.
                    string modelNumber = EquipmentManufacturerConverter.GetDisplayText(manufacturer);
                    // The manufacturer's display text must equal camera.Manufacturer exactly,
                    // including case, or the source is skipped.
                    if (modelNumber != camera.Manufacturer)
                    {
                        continue;
                    }

                    string pattern = string.Empty;
                    string videoCodec = string.Empty;
                    // Unknown and Mjpeg leave the codec empty. The pattern then ends in a space
                    // that Trim removes, so any codec token, or none, is accepted.
                    if (camera.Codec != VideoCodec.Unknown && camera.Codec != VideoCodec.Mjpeg)
                    {
                        videoCodec = camera.Codec.ToString().ToUpper();
                    }

                    if (cameraName.Contains("PTZ") || camera.Model.Contains("PTZ"))
                    {
                        // Example: "Interlogix *TVD-M12xxV-2\+* PTZ H264". The model part is
                        // escaped, but " *" allows any number of spaces and the model's last
                        // character may repeat.
                        pattern = string.Format("{0} *{1}* PTZ {2}", seperatedName[0], Regex.Escape(seperatedName[1]), videoCodec);
                    }
                    else
                    {
                        pattern = string.Format("{0} *{1}* {2}", seperatedName[0], Regex.Escape(seperatedName[1]), videoCodec);
                    }

                    // The regex is unanchored, so IsMatch succeeds on a match anywhere in the
                    // name. For example, "Acme X1 H264" with codec H264 builds "Acme *X1* H264",
                    // which matches.
                    Regex regex = new Regex(pattern.Trim());
                    var result = regex.IsMatch(cameraName);
                    if (result)
                    {
                        return source;
                    }
                }
            }

            // Null means no source passed every check.
            return null;
        }

        private static void GetCorrectInterlogixModel(Camera camera)
        {
            // The family regexes test the model as it was before the -P/-N strip. Each [+] form is
            // tested before its plain form, because the unanchored plain pattern would also match
            // a "+" model. For example, "TVD-M1234V-2+-P" becomes "TVD-M12xxV-2+". A model
            // matching no family keeps only the stripped value.
            string originalCameraModelValue = camera.Model;
            // Every Interlogix camera is given H264, whatever codec it had.
            camera.Codec = VideoCodec.H264;

            // Strip -p
            string lastStr = camera.Model.Substring(camera.Model.Length - 2, 2).ToUpper();
            if (lastStr == "-P" || lastStr == "-N")
            {
                camera.Model = camera.Model.Substring(0, camera.Model.Length - 2);
            }

            // Handle TVD-M1200V models
            if (Regex.IsMatch(originalCameraModelValue, @"TVD-M12\d\dV-2[+]"))
            {
                camera.Model = "TVD-M12xxV-2+";
            }
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M12\d\dV-2"))
            {
                camera.Model = "TVD-M12xxV-2";
            }

            // Handle TVD-M2200V models
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M22\d\dV-2[+]"))
            {
                camera.Model = "TVD-M22xxV-2+";
            }
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M22\d\dV-2"))
            {
                camera.Model = "TVD-M22xxV-2";
            }

            // Handle TVD-M3200V models
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M32\d\dV-2[+]"))
            {
                camera.Model = "TVD-M32xxV-2+";
            }
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M32\d\dV-2"))
            {
                camera.Model = "TVD-M32xxV-2";
            }
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M32\d\dV-4[+]"))
            {
                camera.Model = "TVD-M32xxV-4+";
            }
            else if (Regex.IsMatch(originalCameraModelValue, @"TVD-M32\d\dV-4"))
            {
                camera.Model = "TVD-M32xxV-4";
            }
        }

        private static void GetCorrectCameraModel(Camera camera)
        {
            // For a PTZ model only the first token is trimmed, so "ABC123P PTZ" works on
            // "ABC123P", drops the trailing P and becomes "ABC123 PTZ". A two-character "-P" or
            // "-N" suffix is checked before a single P or N. The token needs at least two
            // characters.
            string cameraModel = camera.Model.Contains("PTZ") ? camera.Model.Split(' ')[0] : camera.Model;
            string replaceModel = string.Empty;
            string lastStr = cameraModel.Substring(cameraModel.Length - 2, 2).ToUpper();
            if (lastStr == "-P" || lastStr == "-N")
            {
                replaceModel = cameraModel.Substring(0, cameraModel.Length - 2);
            }
            else
            {
                string lastChar = cameraModel.Substring(cameraModel.Length - 1, 1).ToUpper();
                if (lastChar == "P" || lastChar == "N")
                {
                    replaceModel = cameraModel.Substring(0, cameraModel.Length - 1);
                }
            }

            // Models with no suffix keep their value. Replace changes every occurrence of the
            // token in the full model.
            if (!string.IsNullOrEmpty(replaceModel))
            {
                camera.Model = camera.Model.Replace(cameraModel, replaceModel);
            }
        }

        /// <summary>
        /// Returns null for a null capabilities object; otherwise lists every source Name in
        /// collection order, with duplicates kept.
        /// </summary>
        public static List<string> GetSourceTypesList(dynamic capabilities)
        {
            List<string> sourceTypes = null;

            if (capabilities == null)
            {
                return null;
            }

            sourceTypes = new List<string>();
            foreach (var source in capabilities.Sources.Source)
            {
                sourceTypes.Add((string)source.Name);
            }
            return sourceTypes;
        } 
    }
}
