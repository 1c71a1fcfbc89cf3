using System;
using System.Linq;
using System.Xml;
using CommonUtilities.Diagnostics;
using log4net;
using System.IO;
using CommonUtilities.Data;
using System.Reflection;
using CommonUtilities.SystemClasses;


namespace CommonUtilities.Branding
{
    /**
	* CommonUtilities.Branding.BrandingConfiguration
	* 
	* This class wraps the process of reading from the meta data file that facilitates branding
	* BrandConfiguration.xml.
	*/
    public class BrandingConfiguration
    {
        /// <summary>
        /// These three fields are static, so every new instance replaces the shared logger and
        /// metadata seen through GetBranding.
        /// </summary>
        private static ILog _diag;
        private static Type _brandingMetaDataType;
        private static BrandingMetaData _brandingMetaData;
        public BrandingConfiguration()
        {
            _diag = Logger.Create();
            _brandingMetaData = new BrandingMetaData();
            
        }


        /// <summary>
        /// The element name is matched to a BrandingMetaData property by exact, case-sensitive
        /// name; an unknown element gives a null PropertyInfo, which lands in the
        /// NullReferenceException handler and is only logged.
        /// </summary>
        private void SetBrandingData(string property, string value)
        {
            string propertyName = property;
            PropertyInfo pi = _brandingMetaDataType.GetProperty(propertyName);
            object classInstance = _brandingMetaData;
            try
            {
                // Every value is passed as a string, so a property of another type throws
                // ArgumentException here, which only the caller's general catch handles.
                pi.SetValue(classInstance, value, null);    
            }
            catch (System.NullReferenceException nre)
            {
                _diag.Warn(String.Format("Caught an null reference exception trying to set a value on the following property - {0}", property));
    
            }
            

        }


        /// <summary>
        /// Returns true once at least one node has been read, and false when the file is missing or
        /// reading fails before the first node.
        /// </summary>
        public bool ReadMetaDataConfiguration()
        {
            bool ret = false;
            XmlTextReader reader = null;
            try
            {
                /*
                 * We need to use reflection to interrogate the BrandingMetaData class to get its property information for that we'll need its type  
                 */
                GetBrandingObjectThroughReflection();


                // The relative path is resolved against the process working directory, not the
                // executable's folder.
                string path = "..\\Resources\\scripts\\";
                string filename = Constants.METADATA_CONFIGURATION_FILE;
                string fileAndPath = String.Format("{0}{1}", path, filename);
                // The reader is built before the existence check; XmlTextReader does not open the
                // file until the first Read, so a missing file fails only there.
                reader = new XmlTextReader(fileAndPath);
                // Leaving the resolver null stops external DTDs and entities from being fetched
                // while the file is read.
                reader.XmlResolver = null;
                /*
                 * Besure the file can be found.  If it can't then display a warning
                 */
                if (!System.IO.File.Exists(fileAndPath))
                {
                    // The error flag is only set for a missing file; parse failures are logged by
                    // the catch without setting BrandingError.
                    _brandingMetaData.BrandingError = Constants.BRANDING_ERRORS.FILE_NOT_FOUND;
                    _diag.Warn(String.Format("The branding file {0} could not be found or opened. ", filename));
                }
                else
                {
                    /*
                     * Whenever we're unable to parse and create a branding metadata file, flag that its not valid and how we know.  In those
                     * cases the display will revert to the standard Mercury metadata information and inform admins that the branding file is
                     * not valid.
                     */
                    if (reader == null)
                    {
                        _diag.Warn("Unable to open BrandingConfiguration.xml file.");
                    }
                    else
                    {
                        /*
                         * As we read the file we'll using reflection begin to write that information into our BrandingMetaData class to help us 
                         * retain an accurate picture of this include file as an object within memory.
                         */
                        while (reader.Read())
                        {
                            string name = reader.Name;
                            string value = reader.Value;
                        

                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    // Each element other than the root is treated as a leaf: the
                                    // next node is read and taken as its text value.
                                    name = reader.Name;
                                    /*
                                     * We don't have a reference in the Branding meta data class to the root tag so ignore it.
                                     */
                                    if (name.CompareTo(Constants.METADATA_APPLICATION_CONFIG) != 0)
                                    {
                                        // For an empty element such as <Tag/> or <Tag></Tag>, this
                                        // Read moves to the next element or end tag, so an empty
                                        // value is stored and that node is skipped by the outer
                                        // loop.
                                        reader.Read();
                                        value = reader.Value;


                                        SetBrandingData(name, value);
                                    }
                                    break;
                                case XmlNodeType.Attribute:
                                    break;
                                case XmlNodeType.Text:
                                    break;
                                case XmlNodeType.EndElement:
                                    break;
                                case XmlNodeType.EndEntity:
                                    break;
                                case XmlNodeType.XmlDeclaration:
                                    break;
                            }
                            /**
                             * If we've read this far we have a valid branding configuration and should for now use it 
                             * as the metadata for products and artifacts that require tracking
                             */
                            ret = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception leaves ret at whatever it had reached, so a file that fails
                // partway still returns true if nodes were read before the failure.
                _diag.Warn(e.Message);
            }
            /*
             * Load the image information into the brandingMetaData so it can be used elsewhere and to reduce overhead in reading from the
             * filesystem each time branding data is needed.
             */
            LoadImageData();
            // reader is always non-null here because its constructor precedes any code in the try
            // that can throw.
            reader.Close();
            return ret;
        }

        /// <summary>
        /// The logo file name is appended to the images folder, so an unset name makes the path the
        /// folder itself and ReadAllBytes throws.
        /// </summary>
        private void ReadImageRaw(bool smallImage)
        {

            string filename = string.Empty;
            string path = string.Empty;
            /*
            * So long as the user has put the small and large images in the Resources\images folder they can
            * be loaded to accellerate broadcast and branding initialitis.
            */
            path = "..\\Resources\\images\\";
            if (smallImage)
            {
                path += _brandingMetaData.ProductLogoSmall;
            }
            else
            {
                path += _brandingMetaData.ProductLogoLarge;

            }
            byte[] imageByteAry = File.ReadAllBytes(path);
            if (smallImage)
            {
                _brandingMetaData.SmallImageByteArray = imageByteAry;
            }
            else
            {
                _brandingMetaData.LargeImageByteArray = imageByteAry;
            }
        }

        /// <summary>
        /// Each image is tried on its own so a missing small logo does not stop the large one
        /// loading; returns true if either loaded.
        /// </summary>
        private bool LoadImageData()
        {
            bool loaded = false;
            try
            {
                 ReadImageRaw(true);
                 loaded = true;
            }
            catch(Exception ex)
            {
                _diag.Warn(ex.Message);
            }
            try
            {
               ReadImageRaw(false);
               loaded = true;
            }
            catch (Exception ex)
            {
                _diag.Warn(ex.Message);
            }
            return loaded;

        }

        public static BrandingMetaData GetBranding
        {
            // Null until a BrandingConfiguration has been constructed.
            get { return _brandingMetaData; }
        }

        /// <summary>
        /// Does nothing when no BrandingConfiguration has been constructed yet.
        /// </summary>
        public static void SetTruPortalNeutralDefaults()
        {
            if(_brandingMetaData != null)
            {
                _brandingMetaData.SetTruPortalNeutralBrand();
            }
        }

        public static void SetGoEntryNeutralDefaults()
        {
            if (_brandingMetaData != null)
            {
                _brandingMetaData.SetGoEntryNeutralBrand();
            }
        }



        /// <summary>
        /// Leaves _brandingMetaDataType unchanged if no type named BrandingMetaData exists in the
        /// assembly, and GetProperty then fails in SetBrandingData.
        /// </summary>
        private void GetBrandingObjectThroughReflection()
        {
            Assembly a = CommonAssembly.GetAssembly();
            Type[] types = a.GetTypes();
            foreach (Type t in types)
            {
                // The match uses the short type name only, so the first type with that name in any
                // namespace is taken.
                if (t.Name.CompareTo("BrandingMetaData") == 0)
                {
                    _brandingMetaDataType = t;
                    break;
                }
            }
        }

    }
}
