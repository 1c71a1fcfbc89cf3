/*
 * Turns camera catalogue XML into CameraManufacturerInfo and CameraModelInfo objects. The
 * catalogue root holds Camera elements, each with Manufacturer and Model children and optional
 * DefaultProperties, Capabilities and Resolutions. Each LoadCameraManufacturer overload parses the
 * string and stops if there are no Camera elements. Otherwise it finds or creates the
 * manufacturer's entry in the caller's list or dictionary and passes the parsed tree to
 * LoadCameraModels. That method keeps the cameras whose Manufacturer text matches the
 * manufacturer's display text, builds each one through GetCameraModelInfo and sorts the models by
 * name. The internal GetCameraModelInfo overload instead pulls a single manufacturer and model
 * pair straight from the XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using FenvoBex.Hal;
using System.Xml.Serialization;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Static helpers only; all state lives in the collections and objects the caller passes in or
    /// receives back.
    /// </summary>
    public class CameraIpUtilities
    {
        /// <summary>
        /// Loads the cameras of the manufacturer named by the key from an xml string.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="xml"></param>
        /// <param name="cameraIpManufacturer"></param>
        public static void LoadCameraManufacturer(string key, string xml, List<CameraManufacturerInfo> cameraIpManufacturer)
        {
            // The reader wraps the string and is disposed with the using block; malformed XML
            // makes XElement.Load throw before anything is added.
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                XElement cameras = XElement.Load(reader);
                // The distinct count is zero only when the root has no Camera children. Every
                // Camera must have a Manufacturer child, or Element returns null and reading Value
                // throws NullReferenceException.
                if (cameras.Elements("Camera").Select(m => m.Element("Manufacturer").Value).Distinct().Count() == 0)
                {
                    return;
                }

                // The entry is chosen by the key, not by the XML contents. Only cameras whose
                // Manufacturer text matches this value's display text are loaded below.
                EquipmentManufacturer em = EquipmentManufacturerConverter.GetEquipmentManufacturer(key);

                // A linear search by enum value; null means the list has no entry for this
                // manufacturer yet.
                CameraManufacturerInfo cameraManufacturer = GetCameraManufacturerInfo(em, cameraIpManufacturer);
                if (cameraManufacturer == null)
                {
                    // The new entry stores the complete XML string, including cameras of other
                    // manufacturers.
                    cameraManufacturer = new CameraManufacturerInfo(em, xml);
                    cameraIpManufacturer.Add(cameraManufacturer);
                }

                // This also runs when an entry already existed, so calling again with the same key
                // appends the same models a second time and re-sorts them.
                LoadCameraModels(cameraManufacturer, cameras);
            }
        }

        static CameraManufacturerInfo GetCameraManufacturerInfo(EquipmentManufacturer manufacturer, List<CameraManufacturerInfo> cameraIpManufacturer)
        {
            foreach (CameraManufacturerInfo info in cameraIpManufacturer)
            {
                if (info.Manufacturer == manufacturer)
                {
                    return info;
                }
            }
            return null;
        }

        public static void LoadCameraManufacturer(string xml, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                XElement cameras = XElement.Load(reader);
                // Distinct compares strings case-sensitively, and the query is deferred: Count()
                // and the foreach below each evaluate it again over the tree.
                IEnumerable<string> manufacturers = cameras.Elements("Camera").Select(m => m.Element("Manufacturer").Value).Distinct();
                if (manufacturers.Count() == 0)
                {
                    return;
                }

                // Example: manufacturers "Acme" and "ACME" are two distinct strings. If both
                // convert to the same enum value, the first adds the entry and the second is
                // skipped by the ContainsKey check.
                foreach(string manufacturer in manufacturers)
                {
                    EquipmentManufacturer em = EquipmentManufacturerConverter.GetEquipmentManufacturer(manufacturer);
                    if (em == EquipmentManufacturer.Unknown)
                    {
                        // An unsupported name aborts the loop, but entries added for earlier names
                        // stay in the dictionary.
                        throw new Exception(string.Format("The manufacturer '{0}' isn't supported", manufacturer));
                    }
                    // A manufacturer already in the dictionary is skipped entirely; its existing
                    // models are neither merged nor reloaded.
                    if (camerasByManufacturer.ContainsKey(em) == false)
                    {
                        // The key was just found absent, so this lookup returns null and a new
                        // entry is created and added.
                        CameraManufacturerInfo cameraManufacturer = GetCameraManufacturerInfo(em, camerasByManufacturer);
                        if (cameraManufacturer == null)
                        {
                            cameraManufacturer = new CameraManufacturerInfo(em, xml);
                            camerasByManufacturer.Add(em, cameraManufacturer);
                        }

                        // Each manufacturer re-filters the whole Camera tree, picking only
                        // elements matching its own display text.
                        LoadCameraModels(cameraManufacturer, cameras);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Loads the camera from an xml string.
        /// </summary>
        /// <param name="manufacturer"></param>
        /// <param name="xml"></param>
        /// <param name="camerasByManufacturer"></param>
        public static void LoadCameraManufacturer(EquipmentManufacturer manufacturer, string xml, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
        {
            // Same flow as the list overload, but the manufacturer is given directly and the
            // dictionary guards against loading it twice.
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                XElement cameras = XElement.Load(reader);
                if (cameras.Elements("Camera").Select(m => m.Element("Manufacturer").Value).Distinct().Count() == 0)
                {
                    return;
                }

                // An existing entry makes the call a no-op, so repeated calls do not append
                // duplicate models.
                if (camerasByManufacturer.ContainsKey(manufacturer))
                {
                    return;
                }

                // The key is known to be absent at this point, so this returns null and the branch
                // below creates the entry.
                CameraManufacturerInfo cameraManufacturer = GetCameraManufacturerInfo(manufacturer, camerasByManufacturer); 
                if (cameraManufacturer == null)
                {
                    cameraManufacturer = new CameraManufacturerInfo(manufacturer, xml);
                    camerasByManufacturer.Add(manufacturer, cameraManufacturer);
                }

                LoadCameraModels(cameraManufacturer, cameras);
            }
        }

        static CameraManufacturerInfo GetCameraManufacturerInfo(EquipmentManufacturer manufacturer, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
        {
            // Returns null rather than letting the indexer throw KeyNotFoundException for a
            // missing manufacturer.
            if (camerasByManufacturer.ContainsKey(manufacturer) == false)
            {
                return null;
            }
            return camerasByManufacturer[manufacturer];
        }

        /// <summary>
        /// Loads the camera models.
        /// </summary>
        /// <param name="manufacturer"></param>
        /// <param name="camerasXElement"></param>
        static void LoadCameraModels(CameraManufacturerInfo manufacturer, XElement camerasXElement)
        {
            // Cameras are matched by display text, ignoring case. For example, a display text of
            // "Acme" selects Manufacturer elements "Acme" and "ACME" alike.
            string manufacturerName = EquipmentManufacturerConverter.GetDisplayText(manufacturer.Manufacturer);
            IEnumerable<XElement> camerasByManufacturer = camerasXElement.Elements("Camera").Where(m => m.Element("Manufacturer").Value.Equals(manufacturerName, StringComparison.OrdinalIgnoreCase));

            foreach (XElement model in camerasByManufacturer)
            {
                // Models are appended to whatever the list already holds.
                manufacturer.CameraModels.Add(CameraIpUtilities.GetCameraModelInfo(model));
            }

            // Sort the values
            CmiSorter cmiSorter = new CmiSorter();
            // The whole list is sorted, including models loaded by earlier calls.
            manufacturer.CameraModels.Sort(cmiSorter);
        }

        /// <summary>
        /// Loads the camera models.
        /// </summary>
        /// <param name="manufacturer"></param>
        /// <param name="camerasXElement"></param>
        static void LoadCameraModelInfo(CameraManufacturerInfo manufacturer, CameraModelInfo model, XElement camerasXElement)
        {
            // Works like LoadCameraModels: it filters by display text and appends each parsed
            // model that is not null, then re-sorts the full list.
            string manufacturerName = EquipmentManufacturerConverter.GetDisplayText(manufacturer.Manufacturer);

            IEnumerable<XElement> camerasByManufacturer = camerasXElement.Elements("Camera").Where(m => m.Element("Manufacturer").Value.Equals(manufacturerName, StringComparison.OrdinalIgnoreCase));

            foreach (XElement cameraModel in camerasByManufacturer)
            {
                CameraModelInfo cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(cameraModel);
                if (cameraModelInfo != null)
                {
                    manufacturer.CameraModels.Add(cameraModelInfo);
                }
            }

            // Sort the values
            CmiSorter cmiSorter = new CmiSorter();
            manufacturer.CameraModels.Sort(cmiSorter);
        }

        /// <summary>
        /// Orders models by Name for List.Sort.
        /// </summary>
        public class CmiSorter : IComparer<CameraModelInfo>
        {
            #region IComparer<CameraModelInfo> Members

            public int Compare(CameraModelInfo x, CameraModelInfo y)
            {
                // This is a culture-sensitive string comparison. A null Name on the left throws,
                // and List.Sort is unstable, so models with equal names may swap places.
                return x.Name.CompareTo(y.Name);
            }
            #endregion
        }

        public static VideoCodec GetVideoCodec(string codecName)
        {
            // Maps a codec name in the XML to the VideoCodec enum through the converter.
            return VideoCodecConverter.GetVideoCodec(codecName);
        }

        public static CameraModelInfo GetCameraModelInfo(XElement model)
        {
            // The Model child is required; without it, Value is read on null and throws.
            string name = model.Element("Model").Value;

            CameraModelInfo cameraModel = new CameraModelInfo();
            cameraModel.Name = name;
            XElement defaultPropertiesElement = model.Element("DefaultProperties");

            // A missing DefaultProperties element leaves DefaultProperties null; the same holds
            // for Capabilities below.
            if (defaultPropertiesElement != null)
            {
                CameraIpDefaultProperties defaultProperties = new CameraIpDefaultProperties();

                LoadDefaultProperties(defaultProperties, defaultPropertiesElement);

                cameraModel.DefaultProperties = defaultProperties;
            }

            XElement capabilitiesElement = model.Element("Capabilities");
            if (capabilitiesElement != null)
            {
                CameraIpCapabilities capabilities = new CameraIpCapabilities();

                CameraIpUtilities.LoadCapabilities(capabilities, capabilitiesElement);
                cameraModel.Capabilities = capabilities;
            }

            XElement resolutionsElement = model.Element("Resolutions");
            if (resolutionsElement != null)
            {
                IEnumerable<XElement> resolutionElements = resolutionsElement.Elements("Resolution").Select(res => res);
                foreach (XElement resolutionElement in resolutionElements)
                {
                    // Each Resolution element is deserialized on its own, together with its Codecs
                    // list and their Framerates.
                    Resolution resolution = (Resolution)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Resolution), resolutionElement.ToString());

                    foreach (Codec codec in resolution.Codecs)
                    {
                        // Codecs are grouped by type across resolutions. Example: R1 lists H264
                        // and MJPEG and R2 lists H264; the model ends with an H264 entry holding
                        // R1 and R2 and an MJPEG entry holding R1.
                        VideoCodecInfo vci = GetVideoCodec(cameraModel, codec);
                        if (vci == null)
                        {
                            vci = new VideoCodecInfo();
                        }
                        // For an entry found above, this reassigns the same type it already had.
                        vci.Type = GetVideoCodec(codec.Name);
                        // The same Resolution object goes into the list of every codec it names. A
                        // codec named twice within one resolution adds that resolution twice.
                        vci.Resolutions.Add(resolution);
                        // True for an entry found by GetVideoCodec above, so only newly created
                        // entries are added to Codecs.
                        if (IsCodecAlreadyLoaded(cameraModel, vci) == false)
                        {
                            cameraModel.Codecs.Add(vci);
                        }
                    }
                }
            }

            
            return cameraModel;
        }

        static VideoCodecInfo GetVideoCodec(CameraModelInfo cameraModelInfo, Codec codec)
        {
            // A linear search over the model's codecs, comparing the converted enum value rather
            // than the raw name.
            VideoCodec vc = VideoCodecConverter.GetVideoCodec(codec.Name);
            foreach (VideoCodecInfo vci in cameraModelInfo.Codecs)
            {
                if (vci.Type == vc)
                {
                    return vci;
                }
            }
            return null;
        }

        static bool IsCodecAlreadyLoaded(CameraModelInfo cameraModelInfo, VideoCodecInfo vci)
        {
            // A null model counts as having no codecs.
            if (cameraModelInfo == null) return false;
            foreach (VideoCodecInfo t in cameraModelInfo.Codecs)
            {
                if (t.Type == vci.Type)
                {
                    return true;
                }
            }
            return false;
        }

        static void LoadCapabilities(CameraIpCapabilities capabilities, XElement xElement)
        {
            // Each element is optional, and an absent one leaves the field as it was. This matters
            // when the object arrives already filled by deserialization.
            if (xElement.Element("VideoStandard") != null)
            {
                capabilities.VideoStandard = xElement.Element("VideoStandard").Value;
            }
            if (xElement.Element("DualStream") != null)
            {
                // bool.Parse accepts only "True" or "False" (case-insensitive, surrounding
                // whitespace allowed); any other text throws FormatException.
                capabilities.DualStream = bool.Parse(xElement.Element("DualStream").Value);
            }
            if (xElement.Element("ActivityDetection") != null)
            {
                capabilities.ActivityDetection = bool.Parse(xElement.Element("ActivityDetection").Value);
            }
            if (xElement.Element("MotionGrid") != null)
            {
                capabilities.MotionGrid = bool.Parse(xElement.Element("MotionGrid").Value);
            }
            if (xElement.Element("Rotation") != null)
            {
                capabilities.Rotation = xElement.Element("Rotation").Value;
            }
            if (xElement.Element("SupportPtz") != null)
            {
                capabilities.SupportPtz = bool.Parse(xElement.Element("SupportPtz").Value);
            }
            if (xElement.Element("MotionJPeg") != null)
            {
                capabilities.MotionJPeg = bool.Parse(xElement.Element("MotionJPeg").Value);
            }
            if (xElement.Element("IsMegaPixel") != null)
            {
                capabilities.IsMegaPixel = bool.Parse(xElement.Element("IsMegaPixel").Value);
            }
            if (xElement.Element("IsEncoder") != null)
            {
                capabilities.IsEncoder = bool.Parse(xElement.Element("IsEncoder").Value);
            }
            if (xElement.Element("MaxNumberOfAnalogCameras") != null)
            {
                // int.Parse throws on empty or non-numeric text and on values outside the int
                // range.
                capabilities.MaxNumberOfAnalogCameras = int.Parse(xElement.Element("MaxNumberOfAnalogCameras").Value);
            }
            if (xElement.Element("IsPanoramic") != null)
            {
                capabilities.IsPanoramic = bool.Parse(xElement.Element("IsPanoramic").Value);
            }
            if (xElement.Element("MaxViews") != null)
            {
                // The XML element is MaxViews, but the field it fills is MaxNumberOfCameraViews.
                capabilities.MaxNumberOfCameraViews = int.Parse(xElement.Element("MaxViews").Value);
            }

            XElement rtpElement = xElement.Element("Rtp");
            if (rtpElement != null)
            {
                // If Rtp is present, a Protocols child is required; otherwise Elements is called
                // on null and throws.
                IEnumerable<XElement> protocolElements = rtpElement.Element("Protocols").Elements("Protocol").Select(pro => pro);
                foreach (XElement protocolElement in protocolElements)
                {
                    RtpProtocol vp = new RtpProtocol();
                    vp.Name = protocolElement.Value;
                    // Protocol names are appended to whatever VideoProtocols already contains.
                    capabilities.VideoProtocols.Add(vp);
                }
            }

            XElement viewsElement = xElement.Element("Views");
            if (viewsElement != null)
            {
                IEnumerable<XElement> viewElements = viewsElement.Elements("View").Select(view => view);
                foreach (XElement viewElement in viewElements)
                {
                    CameraCapabilityView ccv = new CameraCapabilityView();
                    // Every View needs DefaultName, Id and PtzEnabled children; a missing one
                    // throws.
                    ccv.Name = viewElement.Element("DefaultName").Value;
                    ccv.Id = int.Parse(viewElement.Element("Id").Value);
                    ccv.SupportsPtz = bool.Parse(viewElement.Element("PtzEnabled").Value);

                    capabilities.CameraViews.Add(ccv);
                }
            }

        }

        static void LoadDefaultProperties(CameraIpDefaultProperties defaultProperties, XElement xElement)
        {
            // Fields are set only for elements that are present, using the same parse rules as
            // LoadCapabilities; Framerate values go through Converters.FloatParse.
            if (xElement.Element("Port") != null)
            {
                defaultProperties.Port = int.Parse(xElement.Element("Port").Value);
            }
            if (xElement.Element("Username") != null)
            {
                defaultProperties.Username = xElement.Element("Username").Value;
            }
            if (xElement.Element("Password") != null)
            {
                defaultProperties.Password = xElement.Element("Password").Value;
            }
            if (xElement.Element("IsUsernameRequired") != null)
            {
                defaultProperties.IsUsernameRequired = bool.Parse(xElement.Element("IsUsernameRequired").Value);
            }
            if (xElement.Element("IsPasswordRequired") != null)
            {
                defaultProperties.IsPasswordRequired = bool.Parse(xElement.Element("IsPasswordRequired").Value);
            }
            if (xElement.Element("VideoFormat") != null)
            {
                defaultProperties.VideoFormat = xElement.Element("VideoFormat").Value;
            }
            if (xElement.Element("Framerate") != null)
            {
                defaultProperties.Framerate = Converters.FloatParse(xElement.Element("Framerate").Value);
            }
            if (xElement.Element("CodecType") != null)
            {
                defaultProperties.CodecType = xElement.Element("CodecType").Value;
            }
            if (xElement.Element("Resolution") != null)
            {
                defaultProperties.Resolution = xElement.Element("Resolution").Value;
            }
            if (xElement.Element("Width") != null)
            {
                // Width and Height are stored as text, unparsed; only Port and Bandwidth are
                // parsed as integers here.
                defaultProperties.Width = xElement.Element("Width").Value;
            }
            if (xElement.Element("Height") != null)
            {
                defaultProperties.Height = xElement.Element("Height").Value;
            }
            if (xElement.Element("Bandwidth") != null)
            {
                defaultProperties.Bandwidth = int.Parse(xElement.Element("Bandwidth").Value);
            }
            if (xElement.Element("PrimaryDecimatedResolution") != null)
            {
                defaultProperties.PrimaryDecimatedResolution = xElement.Element("PrimaryDecimatedResolution").Value;
            }
            if (xElement.Element("PrimaryDecimatedWidth") != null)
            {
                defaultProperties.PrimaryDecimatedWidth = xElement.Element("PrimaryDecimatedWidth").Value;
            }
            if (xElement.Element("PrimaryDecimatedHeight") != null)
            {
                defaultProperties.PrimaryDecimatedHeight = xElement.Element("PrimaryDecimatedHeight").Value;
            }
            if (xElement.Element("PrimaryDecimatedFramerate") != null)
            {
                defaultProperties.PrimaryDecimatedFramerate = Converters.FloatParse(xElement.Element("PrimaryDecimatedFramerate").Value);
            }
            if (xElement.Element("VosType") != null)
            {
                defaultProperties.VosType = xElement.Element("VosType").Value;
            }
            if (xElement.Element("VosModel") != null)
            {
                defaultProperties.VosModel = xElement.Element("VosModel").Value;
            }
        }

        /// <summary>
        /// Pulls a camera model from the cameras xml.
        /// </summary>
        /// <param name="manufacturer"></param>
        /// <param name="model"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        internal static CameraModelInfo GetCameraModelInfo(string manufacturer, string model, string xml)
        {
            // Returns null when no Camera matches both the manufacturer and the model text,
            // ignoring case.
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                XElement camerasXElement = XElement.Load(reader);
                
                // Query the configuration
                IEnumerable<XElement> camera =
                    from m in camerasXElement.Elements("Camera")
                    where m.Element("Manufacturer").Value.Equals(manufacturer, StringComparison.OrdinalIgnoreCase)
                            && m.Element("Model").Value.Equals(model, StringComparison.OrdinalIgnoreCase)
                    select m;
                // Count() runs the query once, and ElementAt runs it again. Only the first
                // matching Camera is used, and later duplicates are ignored.
                if (camera.Count() > 0)
                {
                    XElement cm = camera.ElementAt(0);

                    CameraModelInfo cameraModelInfo = new CameraModelInfo();
                    // The name is copied from the XML element, so its casing comes from the file
                    // rather than the argument.
                    cameraModelInfo.Name = cm.Element("Model").Value;

                    if (cm.Element("DefaultProperties") != null)
                    {
                        // DefaultProperties and Capabilities go through ConfigUtilities as whole
                        // elements here, and Capabilities is then also read field by field as in
                        // the XElement overload, which maps both field by field.
                        cameraModelInfo.DefaultProperties = (CameraIpDefaultProperties)ConfigUtilities.GetDeserializedObjectFromXml(typeof(CameraIpDefaultProperties), cm.Element("DefaultProperties").ToString(), "DefaultProperties");
                    }

                    if (cm.Element("Capabilities") != null)
                    {
                        CameraIpCapabilities capabilities = (CameraIpCapabilities)ConfigUtilities.GetDeserializedObjectFromXml(typeof(CameraIpCapabilities), cm.Element("Capabilities").ToString(), "Capabilities");
                        // Fields present in the element are reapplied over the deserialized
                        // object. Protocols and views are appended to the lists that
                        // deserialization produced.
                        LoadCapabilities(capabilities, cm.Element("Capabilities"));
                        cameraModelInfo.Capabilities = capabilities;
                    }

                    XElement resolutionsElements = cm.Element("Resolutions");
                    if (resolutionsElements != null)
                    {
                        IEnumerable<XElement> resolutionElements = resolutionsElements.Elements("Resolution").Select(res => res);
                        foreach (XElement resolutionElement in resolutionElements)
                        {
                            Resolution resolution = (Resolution)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Resolution), resolutionElement.ToString());

                            foreach (Codec codec in resolution.Codecs)
                            {
                                // Codecs are merged into one VideoCodecInfo per codec type, as in
                                // GetCameraModelInfo(XElement).
                                VideoCodecInfo vci = GetVideoCodec(cameraModelInfo, codec);
                                if (vci == null)
                                {
                                    vci = new VideoCodecInfo();
                                    // Here the type is set only when the entry is first created,
                                    // and a new entry is added straight to Codecs.
                                    vci.Type = GetVideoCodec(codec.Name);
                                    cameraModelInfo.Codecs.Add(vci);
                                }
                                vci.Resolutions.Add(resolution);
                            }
                        }
                    }

                    return cameraModelInfo;
                }
                else
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Capability flags and limits for one camera model, filled from the Capabilities element; the
    /// string fields start out empty rather than null.
    /// </summary>
    public class CameraIpCapabilities
    {
        /// <summary>
        /// True if camera will support more than one video profile.
        /// </summary>
        public bool DualStream;
        /// <summary>
        /// Set to true if the camera capabilities supports motion detection.
        /// </summary>  
        public bool ActivityDetection;
        public bool MotionGrid;
        public bool SupportPtz;
        public bool SupportVariableBitrate;
        /// <summary>
        /// The video standard that the camera supports (i.e. NTSC or PAL).
        /// </summary>
        public string VideoStandard = string.Empty;
        /// <summary>
        /// If set to true the camera supports Motion Jpeg.
        /// </summary>
        public bool MotionJPeg;
        /// <summary>
        /// The rotation allowed by the camera (if any).
        /// </summary>
        public string Rotation = string.Empty;
        /// <summary>
        /// If set to true the camera is a megapixel camera.
        /// </summary>
        public bool IsMegaPixel;
        /// <summary>
        /// If set to true the camera is an encoder (i.e. access to control analog cameras.
        /// </summary>
        public bool IsEncoder;
        /// <summary>
        /// If set to true the camera is a panoramic camera.
        /// </summary>
        public bool IsPanoramic;
        /// <summary>
        /// If an encoder contains analog cameras, then this field will represent
        /// the number of analog camera viewS that the video engine will automatically
        /// create for each of the child views under the encoder.
        /// </summary>
        public int MaxNumberOfAnalogCameras;
        /// <summary>
        /// The max number of views that the camera supports
        /// (i.e. encoders have a limit on the number of analog cameras connected).
        /// </summary>
        public int MaxNumberOfCameraViews;
        /// <summary>
        /// Filled from Rtp/Protocols/Protocol entries, one RtpProtocol per element text.
        /// </summary>
        public List<RtpProtocol> VideoProtocols = new List<RtpProtocol>();
        /// <summary>
        /// Filled from Views/View entries, each with a name, an integer Id and a PTZ flag.
        /// </summary>
        public List<CameraCapabilityView> CameraViews = new List<CameraCapabilityView>();
        public bool SupportsQuality;
    }

    public class RtpProtocol
    {
        public string Name = string.Empty;
        /// <summary>
        /// Returns the protocol name, so lists bound to these objects display the name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// One manufacturer with its sorted camera models. LoadCameraManufacturer creates these, and
    /// the dictionary or list key is Manufacturer.
    /// </summary>
    public class CameraManufacturerInfo
    {
        public EquipmentManufacturer Manufacturer;
        /// <summary>
        /// Holds the entire catalogue string the entry was built from, not just this manufacturer's
        /// cameras.
        /// </summary>
        public string CameraXml;
        public CameraManufacturerInfo(EquipmentManufacturer manufacturer, string xml)
        {
            Manufacturer = manufacturer;
            CameraXml = xml;
        }
        /// <summary>
        /// Used when the models are already built; CameraXml stays null with this constructor.
        /// </summary>
        public CameraManufacturerInfo(EquipmentManufacturer manufacturer, List<CameraModelInfo> cameraModels)
        {
            this.Manufacturer = manufacturer;
            // This stores the caller's list itself, replacing the initializer's empty list, so
            // later Add and Sort calls change the caller's list too.
            this.CameraModels = cameraModels;
        }

        public List<CameraModelInfo> CameraModels = new List<CameraModelInfo>();
        public override string ToString()
        {
            // Display text from the converter; LoadCameraModels uses the same text to match
            // Manufacturer elements.
            return EquipmentManufacturerConverter.GetDisplayText(Manufacturer);
        }
    }
    public class CameraModelInfo
    {
        /// <summary>
        /// Set from the Model element and used as the sort key by CmiSorter.
        /// </summary>
        public string Name;

        /// <summary>
        /// Holds at most one entry per VideoCodec type when filled through GetCameraModelInfo.
        /// </summary>
        public List<VideoCodecInfo> Codecs = new List<VideoCodecInfo>();

        public CameraIpDefaultProperties DefaultProperties;

        public CameraIpCapabilities Capabilities;

        public override string ToString()
        {
            return Name;
        }
    }

    public class VideoCodecInfo
    {
        public VideoCodec Type;
        /// <summary>
        /// The resolutions offering this codec; a Resolution object can appear in several codecs'
        /// lists.
        /// </summary>
        public List<Resolution> Resolutions = new List<Resolution>();
        public string DisplayText
        {
            // Same text as ToString, exposed as a property for data binding.
            get { return ToString(); }
        }

        public override string ToString()
        {
            return VideoCodecConverter.GetDisplayText(Type);
        }
    }

    /// <summary>
    /// The target type for each deserialized Resolution element; ToString returns Size for display.
    /// </summary>
    public class Resolution
    {
        public string Name = string.Empty;
        public string Size = string.Empty;
        /// <summary>
        /// Each resolution keeps all its codecs, even after being grouped under one VideoCodecInfo.
        /// </summary>
        public List<Codec> Codecs = new List<Codec>();
        public override string ToString()
        {
            return Size;
        }
    }
    public class Codec
    {
        public string Name = string.Empty;
        public List<Framerate> Framerates = new List<Framerate>();
    }

    public class Framerate
    {
        public string Value = string.Empty;
        /// <summary>
        /// Marked with XmlElement, so with XmlSerializer each item is a repeated Bandwidth element
        /// directly under Framerate, not wrapped in a list element.
        /// </summary>
        [XmlElement("Bandwidth")]
        public List<MPEG4Bandwidth> Bandwidth = new List<MPEG4Bandwidth>();
        public override string ToString()
        {
            return Value;
        }
    }
    public class MPEG4Bandwidth
    {
        public int Min;
        public int Max;
        public int Increment;
        public string Type = string.Empty;
        public string Values = string.Empty;
    }

    /// <summary>
    /// With XmlSerializer, the root element is named EncoderSettings, and IsNullable = false means
    /// no xsi:nil attribute is written for a null root.
    /// </summary>
    [XmlRoot(ElementName = "EncoderSettings", IsNullable = false)]
    public class EncoderSettings
    {
        public string CodecType;
        public VideoStandard VideoStandard;
    }
}
