/*
 * Base driver that device-specific drivers build on. It offers a wide set of virtual commands for
 * live video, playback, export, PTZ, configuration, search and panoramic cameras. Many of them
 * throw through CommandNotSupported or do nothing until a subclass overrides them, and subclasses
 * report results by raising events through the Fire helpers. Static loaders turn camera catalog
 * XML into CameraManufacturerInfo entries, each holding name-sorted CameraModelInfo objects, and
 * the instance lookups answer manufacturer and model questions from CamerasByManufacturer. The
 * connection test resolves a non-IP address through an HTTP request and DNS, then allows two
 * seconds for a TCP connect. Export footers are built as one VideoFileTag and appended to matching
 * files on disk, and panoramic configuration diffs a camera snapshot taken when its UI is built.
 */
namespace FenvoBex.Hal
{
    using System.IO;
    using System.Xml;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Net.Sockets;
    using System.Net;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Xml.Linq;

    /// <summary>
    /// Derived drivers override the virtual members they support. A member left alone does nothing,
    /// returns an empty or default value, or reaches CommandNotSupported and throws, so callers
    /// must be ready for NotImplementedException from a base member. Results and progress go out
    /// through the events in the Event Methods region, which derived drivers raise with the Fire
    /// helpers.
    /// </summary>
    public class DeviceDriver
    {
        #region Non-Event Methods

        /// <summary>
        /// Orders camera models alphabetically by Name. LoadCameraModels and LoadCameraModelInfo
        /// sort each manufacturer's model list with it, which is why GetCameraModelInfo can treat
        /// element 0 as the default model and why prefix matches return the lowest matching name.
        /// </summary>
        public class CmiSorter : IComparer<CameraModelInfo>
        {
            public int Compare(CameraModelInfo x, CameraModelInfo y)
            {
                // Uses string.CompareTo, a culture-sensitive comparison. A null Name on x throws,
                // while a null Name on y compares as smaller than any x.
                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// Catalog of known IP camera models keyed by manufacturer. SortedDictionary keeps the keys
        /// in enum order, so manufacturer lists come out in that order. The static
        /// LoadCameraManufacturer overloads that take a SortedDictionary can fill it. Only
        /// CameraIpGetManufacturerInfoList checks it for null; the other lookups that read it throw
        /// NullReferenceException while it is unset.
        /// </summary>
        protected SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> CamerasByManufacturer;

        /// <summary>
        /// Static, so one value is shared by every driver instance in the process; no member of
        /// this class reads or writes either field.
        /// </summary>
        public static string SdkLogFilepath;
        public static bool HardDecodeGpu;

        /// <summary>
        /// Set by the constructor and exposed through Device. AddDefaultCameras, the connection
        /// test, the configuration file methods and the Log and Exception event helpers all use it.
        /// </summary>
        protected Device _device;
        /// <summary>
        /// Backing field for Capabilities. Nothing in this class assigns it, yet GetDeviceConnectUi
        /// dereferences it, so it must be set before that call.
        /// </summary>
        protected DeviceCapabilities _deviceCapabilities;
        /// <summary>
        /// Holds the control most recently built by CameraPanoramicConfigurationGetUi; each call
        /// replaces it.
        /// </summary>
        private CameraPanoramicConfigurationUi _panoramicCameraConfigurationControl;
        /// <summary>
        /// Snapshot of the panoramic camera's Cameras list taken when the configuration UI is
        /// built. CameraPanoramicConfigurationSet diffs the edited list against it, so the UI call
        /// must come first or the diff walks a null list.
        /// </summary>
        private List<Camera> _initialCameras;

        /// <summary>
        /// Copies the keys in the dictionary's sorted order into a new list, so a caller changing
        /// the result doesn't change the catalog.
        /// </summary>
        public virtual List<EquipmentManufacturer> CameraIpGetManufacturers()
        {
            var manufacturers = new List<EquipmentManufacturer>();
            foreach (var manufacturer in CamerasByManufacturer.Keys)
            {
                manufacturers.Add(manufacturer);
            }
            return manufacturers;
        }

        /// <summary>
        /// Resolves a model in the manufacturer's sorted model list. The cases are tried in order.
        /// An unknown manufacturer or an empty model list gives null. A list holding one nameless
        /// model returns that model for any query. An empty query returns the first model.
        /// Otherwise the first model whose name starts with the query, ignoring case, is returned,
        /// else null.
        /// </summary>
        public virtual CameraModelInfo GetCameraModelInfo(EquipmentManufacturer manufacturer, string model, VideoCodec codec)
        {
            if (!CamerasByManufacturer.ContainsKey(manufacturer))
            {
                return null;
            }

            var cameraManufacturer = CamerasByManufacturer[manufacturer];

            if (cameraManufacturer.CameraModels.Count == 0)
            {
                return null;
            }

            var defaultCameraModel = cameraManufacturer.CameraModels[0];
            // A single entry with no name acts as a catch-all for the manufacturer, so any model
            // string, even one matching nothing, resolves to it.
            if (cameraManufacturer.CameraModels.Count == 1 && string.IsNullOrEmpty(defaultCameraModel.Name))
            {
                return defaultCameraModel;
            }

            if (string.IsNullOrEmpty(model))
            {
                // Element 0 is the alphabetically first model after CmiSorter; the empty-list case
                // was ruled out above, so the index is valid.
                return defaultCameraModel;
            }

            foreach (var cameraModel in cameraManufacturer.CameraModels)
            {
                // Prefix match over the sorted list, so the lowest matching name wins. Example:
                // with models AX-100 and AX-200, the query ax returns AX-100, the query AX-2
                // returns AX-200, and BX falls through to null.
                if (cameraModel.Name.StartsWith(model, StringComparison.OrdinalIgnoreCase))
                {
                    return cameraModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list when no catalog has been loaded. Otherwise it
        /// returns a new list of the values in key order, which the caller may change freely.
        /// </summary>
        public virtual List<CameraManufacturerInfo> CameraIpGetManufacturerInfoList()
        {
            if (CamerasByManufacturer == null)
            {
                return null;
            }

            return new List<CameraManufacturerInfo>(CamerasByManufacturer.Values);
        }

        /// <summary>
        /// Support means GetCameraModelInfo finds something, so the same prefix and catch-all rules
        /// apply. An empty model name counts as supported whenever the manufacturer has at least
        /// one model. The Unknown check returns before the dictionary is touched, so that case
        /// works even with no catalog.
        /// </summary>
        public virtual bool DeviceSupportsIpCameraModel(EquipmentManufacturer manufacturer, string cameraModel)
        {
            if (manufacturer == EquipmentManufacturer.Unknown)
            {
                return false;
            }

            if (!CamerasByManufacturer.ContainsKey(manufacturer))
            {
                return false;
            }

            var modelInfo = GetCameraModelInfo(manufacturer, cameraModel, VideoCodec.Unknown);
            if (modelInfo == null)
            {
                return false;
            }

            return modelInfo != null;
        }

        /// <summary>
        /// Adds the models from a catalog document to a list-based registry, under the manufacturer
        /// named by key. The document is only checked for at least one Camera element with a
        /// Manufacturer. Which models are taken is decided by LoadCameraModels, which matches on
        /// the display text of the enum parsed from key.
        /// </summary>
        public static void LoadCameraManufacturer(string key, string xml, List<CameraManufacturerInfo> cameraIpManufacturer)
        {
            var reader = XmlReader.Create(new StringReader(xml));
            try
            {
                var xe = XElement.Load(reader);
                // Each Camera element must have a Manufacturer child, otherwise Value is read on
                // null and the load throws. Distinct compares the names case-sensitively.
                var nodes = xe.Elements("Camera").Select((m) => m.Element("Manufacturer").Value).Distinct();
                var count = nodes.Count();
                if (count == 0)
                {
                    // With no Camera elements nothing is registered and the list is left
                    // unchanged.
                    return;
                }

                var manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(key);
                // An existing entry is reused, so calling this twice for the same key appends the
                // same models again. The dictionary-based overloads skip manufacturers already
                // present instead.
                CameraManufacturerInfo cameraManufacturer = GetCameraManufacturerInfo(manufacturer, cameraIpManufacturer);
                if (cameraManufacturer == null)
                {
                    // The new entry receives the full document text, not just this manufacturer's
                    // part.
                    cameraManufacturer = new CameraManufacturerInfo(manufacturer, xml);
                    cameraIpManufacturer.Add(cameraManufacturer);
                }

                LoadCameraModels(cameraManufacturer, xe);
            }
            finally
            {
                // Runs whether or not parsing or model loading throws.
                reader.Close();
            }
        }

        /// <summary>
        /// Linear search by manufacturer value; returns the first match or null.
        /// </summary>
        private static CameraManufacturerInfo GetCameraManufacturerInfo(EquipmentManufacturer manufacturer, List<CameraManufacturerInfo> cameraIpManufacturer)
        {
            foreach (var info in cameraIpManufacturer)
            {
                if (info.Manufacturer == manufacturer)
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Registers every manufacturer named in the document. Each distinct Manufacturer text is
        /// converted to the enum, and that manufacturer's models are loaded if it isn't registered
        /// yet.
        /// </summary>
        public static void LoadCameraManufacturer(string xml, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
        {
            //Reads camera info per manufacturer
            var reader = XmlReader.Create(new StringReader(xml));
            try
            {
                var xe = XElement.Load(reader);
                //Check if there is any manufacturer tag
                var nodes = xe.Elements("Camera").Select((m) => m.Element("Manufacturer").Value).Distinct();
                var count = nodes.Count();
                if (count == 0)
                {
                    return;
                }

                // The Distinct query runs again here after Count, so the Camera elements are
                // scanned twice; both passes yield the same names.
                foreach (var node in nodes)
                {
                    var manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(node);
                    // A name the converter maps to Unknown aborts the whole load with an
                    // exception. Manufacturers added earlier in this loop stay in the dictionary.
                    if (manufacturer == EquipmentManufacturer.Unknown)
                    {
                        throw new Exception(string.Format("The manufacturer '{0}' isn't supported", node));
                    }

                    // Manufacturers already present are skipped entirely. Reloading a document
                    // therefore never duplicates models, but a second document for the same
                    // manufacturer never adds models either.
                    if (!camerasByManufacturer.ContainsKey(manufacturer))
                    {
                        CameraManufacturerInfo cameraManufacturer = GetCameraManufacturerInfo(manufacturer, camerasByManufacturer);
                        if (cameraManufacturer == null)
                        {
                            cameraManufacturer = new CameraManufacturerInfo(manufacturer, xml);
                            camerasByManufacturer.Add(manufacturer, cameraManufacturer);
                        }

                        // Models are chosen by the display text of the enum, not by the node text.
                        // A name the converter accepts but whose display text differs leaves the
                        // entry with no models.
                        LoadCameraModels(cameraManufacturer, xe);
                    }
                }
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Works like the previous overload, but for the one manufacturer the caller passes in. The
        /// Manufacturer text in the XML is used only to require at least one Camera element and,
        /// later, to filter models by display text.
        /// </summary>
        public static void LoadCameraManufacturer(EquipmentManufacturer manufacturer, string xml, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
        {
            //Reads camera info per manufacturer
            var reader = XmlReader.Create(new StringReader(xml));
            try
            {
                var xe = XElement.Load(reader);
                //Check if there is any manufacturer tag
                var nodes = xe.Elements("Camera").Select((m) => m.Element("Manufacturer").Value).Distinct();
                var count = nodes.Count();
                if (count == 0)
                {
                    return;
                }

                // A manufacturer already in the dictionary is left exactly as it is.
                if (!camerasByManufacturer.ContainsKey(manufacturer))
                {
                    CameraManufacturerInfo cameraManufacturer = GetCameraManufacturerInfo(manufacturer, camerasByManufacturer);
                    if (cameraManufacturer == null)
                    {
                        cameraManufacturer = new CameraManufacturerInfo(manufacturer, xml);
                        camerasByManufacturer.Add(manufacturer, cameraManufacturer);
                    }

                    LoadCameraModels(cameraManufacturer, xe);
                }
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Dictionary counterpart of the list search above: returns the entry for the key, or null.
        /// </summary>
        private static CameraManufacturerInfo GetCameraManufacturerInfo(EquipmentManufacturer manufacturer, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
        {
            if (camerasByManufacturer.ContainsKey(manufacturer))
            {
                return camerasByManufacturer[manufacturer];
            }

            return null;
        }

        /// <summary>
        /// Appends a model for every Camera element whose Manufacturer text equals the entry's
        /// display text, ignoring case. It then re-sorts the whole model list with CmiSorter,
        /// including entries added earlier.
        /// </summary>
        private static void LoadCameraModels(CameraManufacturerInfo manufacturer, XElement camerasXElement)
        {
            var manufacturerName = EquipmentManufacturerConverter.GetDisplayText(manufacturer.Manufacturer);
            // Every Camera element must have a Manufacturer child here as well, or the filter
            // throws when it reaches that element.
            var res = camerasXElement.Elements("Camera").Where(m => m.Element("Manufacturer").Value.Equals(manufacturerName, StringComparison.OrdinalIgnoreCase));

            foreach (var model in res)
            {
                manufacturer.CameraModels.Add(GetCameraModelInfo(model));
            }

            var sorter = new CmiSorter();
            // Sorting after each load keeps the list in the order GetCameraModelInfo relies on for
            // its default model and its prefix matches.
            manufacturer.CameraModels.Sort(sorter);
        }

        /// <summary>
        /// Uses the same filter and sort as LoadCameraModels, with a null check on each converted
        /// model before it is added.
        /// </summary>
        private static void LoadCameraModelInfo(CameraManufacturerInfo manufacturer, CameraModelInfo model, XElement camerasXElement)
        {
            var manufacturerName = EquipmentManufacturerConverter.GetDisplayText(manufacturer.Manufacturer);
            var res = camerasXElement.Elements("Camera").Where(m => m.Element("Manufacturer").Value.Equals(manufacturerName, StringComparison.OrdinalIgnoreCase));

            foreach (var aNode in res)
            {
                var cameraModel = GetCameraModelInfo(aNode);
                if (cameraModel != null)
                {
                    manufacturer.CameraModels.Add(cameraModel);
                }
            }

            var sorter = new CmiSorter();
            manufacturer.CameraModels.Sort(sorter);
        }

        public static VideoCodec GetVideoCodec(string codecName)
        {
            // Maps a codec name to the enum through VideoCodecConverter; the XElement reader below
            // uses it to type each codec entry.
            return VideoCodecConverter.GetVideoCodec(codecName);
        }

        /// <summary>
        /// Builds one CameraModelInfo from a Camera element. DefaultProperties and Capabilities are
        /// read field by field. Each Resolution under Resolutions is deserialized and added to the
        /// codec entries it lists, and codecs of the same type are merged into one VideoCodecInfo.
        /// </summary>
        public static CameraModelInfo GetCameraModelInfo(XElement model)
        {
            // The Model child is required; a Camera element without it makes Value throw on null.
            var modelName = model.Element("Model").Value;

            var newModel = new CameraModelInfo();
            newModel.Name = modelName;

            var defaultProperties = model.Element("DefaultProperties");

            XElement capability;
            if (defaultProperties != null)
            {
                var port = defaultProperties.Element("Port").Value;
                var p = new CameraIpDefaultProperties();
                // Only the elements present under DefaultProperties overwrite the values a new
                // CameraIpDefaultProperties starts with.
                LoadDefaultProperties(p, defaultProperties);
                newModel.DefaultProperties = p;
            }

            capability = model.Element("Capabilities");
            if (capability != null)
            {
                var newProperties = new CameraIpCapabilities();
                // Without a Capabilities element, the model keeps whatever Capabilities
                // CameraModelInfo starts with.
                LoadCapabilities(newProperties, capability);
                newModel.Capabilities = newProperties;
            }

            // Resolutions is optional; without it the model ends up with no codecs.
            var resolutionsTag = model.Element("Resolutions");
            if (resolutionsTag != null)
            {
                foreach (var resolution in resolutionsTag.Elements("Resolution").Select(res => res))
                {
                    // Each Resolution element goes through the XML deserialization helper to
                    // produce a Resolution object, and its Codecs list drives the loop below.
                    var newResolution = (Resolution)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Resolution), resolution.ToString());
                    foreach (var aCodec in newResolution.Codecs)
                    {
                        // Reuses the model's existing entry for this codec type, or starts a new
                        // one. Example: the first resolution lists H264 and a second codec, and
                        // the second resolution lists only H264. The result is one H264 entry
                        // holding both resolutions and one entry for the other codec holding only
                        // the first.
                        var newVideoCodec = GetVideoCodec(newModel, aCodec) ?? new VideoCodecInfo();

                        newVideoCodec.Type = GetVideoCodec(aCodec.Name);
                        // The same Resolution object is shared by every codec entry it lists.
                        newVideoCodec.Resolutions.Add(newResolution);
                        // Only a new entry is added. A reused entry is already in Codecs, so this
                        // check keeps each codec type listed once, in order of first appearance.
                        if (!IsCodecAlreadyLoaded(newModel, newVideoCodec))
                        {
                            newModel.Codecs.Add(newVideoCodec);
                        }
                    }
                }
            }

            return newModel;
        }

        /// <summary>
        /// Finds the model's existing codec entry whose type matches the converted codec name, or
        /// returns null.
        /// </summary>
        private static VideoCodecInfo GetVideoCodec(CameraModelInfo cameraModelInfo, Codec codec)
        {
            var videoCodec = VideoCodecConverter.GetVideoCodec(codec.Name);

            foreach (var aCodec in cameraModelInfo.Codecs)
            {
                if (aCodec.Type == videoCodec)
                {
                    return aCodec;
                }
            }
            return null;
        }

        /// <summary>
        /// Reports whether the model already lists a codec of the same type; a null model counts as
        /// having none.
        /// </summary>
        private static bool IsCodecAlreadyLoaded(CameraModelInfo cameraModelInfo, VideoCodecInfo vci)
        {
            if (cameraModelInfo == null)
            {
                return false;
            }
            foreach (var aCodec in cameraModelInfo.Codecs)
            {
                if (aCodec.Type == vci.Type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies each optional capability element that is present; absent ones keep the object's
        /// current values. Booleans go through bool.Parse, which accepts only true or false in any
        /// letter case, and counts go through int.Parse. Any other text throws FormatException and
        /// aborts the whole model load.
        /// </summary>
        private static void LoadCapabilities(CameraIpCapabilities capabilities, XElement xElement)
        {
            if (xElement.Element("VideoStandard") != null)
            {
                capabilities.VideoStandard = xElement.Element("VideoStandard").Value;
            }
            if (xElement.Element("DualStream") != null)
            {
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
                // VideoStandard and Rotation are kept as raw text.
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
                // A non-numeric MaxNumberOfAnalogCameras throws FormatException here.
                capabilities.MaxNumberOfAnalogCameras = int.Parse(xElement.Element("MaxNumberOfAnalogCameras").Value);
            }
            if (xElement.Element("IsPanoramic") != null)
            {
                capabilities.IsPanoramic = bool.Parse(xElement.Element("IsPanoramic").Value);
            }
            if (xElement.Element("MaxViews") != null)
            {
                // The XML name MaxViews feeds MaxNumberOfCameraViews.
                capabilities.MaxNumberOfCameraViews = int.Parse(xElement.Element("MaxViews").Value);
            }

            var rtp = xElement.Element("Rtp");
            if (rtp != null)
            {
                // If Rtp is present it must contain Protocols, or this throws on null. Each
                // Protocol's text becomes one RtpProtocol appended to VideoProtocols.
                foreach (var prNode in rtp.Element("Protocols").Elements("Protocol").Select(pro => pro))
                {
                    var newPr = new RtpProtocol();
                    newPr.Name = prNode.Value;
                    capabilities.VideoProtocols.Add(newPr);
                }
            }

            var viewsNode = xElement.Element("Views");
            if (viewsNode != null)
            {
                foreach (var cameraView in viewsNode.Elements("View").Select(view => view))
                {
                    var newView = new CameraCapabilityView();

                    // Each View must carry DefaultName, Id and PtzEnabled. A missing one throws,
                    // and Id and PtzEnabled must parse as int and bool.
                    newView.Name = cameraView.Element("DefaultName").Value;
                    newView.Id = int.Parse(cameraView.Element("Id").Value);
                    newView.SupportsPtz = bool.Parse(cameraView.Element("PtzEnabled").Value);
                    capabilities.CameraViews.Add(newView);
                }
            }
        }

        /// <summary>
        /// Copies each default connection and stream setting present in the element; absent ones
        /// keep their current values.
        /// </summary>
        private static void LoadDefaultProperties(CameraIpDefaultProperties defaultProperties, XElement xElement)
        {
            if (xElement.Element("Port") != null)
            {
                // Port and Bandwidth use int.Parse, so non-numeric text throws.
                defaultProperties.Port = int.Parse(xElement.Element("Port").Value);
            }
            if (xElement.Element("Username") != null)
            {
                // Username and Password text is copied verbatim as the model's default
                // credentials.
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
                // Frame rates go through Converters.FloatParse rather than float.Parse, here and
                // for PrimaryDecimatedFramerate.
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
                // Width and Height stay text, like the decimated resolution fields below.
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

            // VosType and VosModel are copied as text.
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
        /// Loads the Camera model information.
        /// </summary>
        /// <param name="manufacturer">The specified camera manufacturer.</param>
        /// <param name="model">The specified camera model.</param>
        /// <param name="xml">The specified xml to read the Camera model from.</param>
        /// <returns>CameraModelInfo</returns>
        internal static CameraModelInfo GetCameraModelInfo(string manufacturer, string model, string xml)
        {
            //Reads camera info per manufacturer
            var reader = XmlReader.Create(new StringReader(xml));
            var xe = XElement.Load(reader);
            try
            {
                // Unlike the prefix lookup in the instance GetCameraModelInfo, both the
                // manufacturer text and the model name must match exactly, ignoring case. Only the
                // first matching Camera element is used.
                var nodes = xe.Elements("Camera")
                    .Where(m => m.Element("Manufacturer").Value.Equals(manufacturer, StringComparison.OrdinalIgnoreCase)
                    && m.Element("Model").Value.Equals(model, StringComparison.OrdinalIgnoreCase));

                if (nodes.Count() > 0)
                {
                    var curNode = nodes.ElementAt(0);
                    var newCamera = new CameraModelInfo();
                    // The name comes from the document, so it keeps the document's letter case
                    // rather than the caller's.
                    newCamera.Name = curNode.Element("Model").Value;

                    if (curNode.Element("DefaultProperties") != null)
                    {
                        // DefaultProperties and Capabilities are deserialized whole, with the
                        // given root element names, instead of through the field-by-field readers
                        // the XElement overload uses. Their mapping therefore follows the
                        // serializer's rules for those types.
                        var defaultProperties =
                            (CameraIpDefaultProperties)
                            ConfigUtilities.GetDeserializedObjectFromXml(typeof(CameraIpDefaultProperties),
                                                                         curNode.Element("DefaultProperties").ToString(),
                                                                         "DefaultProperties");
                        newCamera.DefaultProperties = defaultProperties;
                    }

                    if (curNode.Element("Capabilities") != null)
                    {
                        var capabilities =
                            (CameraIpCapabilities)
                            ConfigUtilities.GetDeserializedObjectFromXml(typeof(CameraIpCapabilities),
                                                                         curNode.Element("Capabilities").ToString(),
                                                                         "Capabilities");
                        newCamera.Capabilities = capabilities;
                    }

                    var resolutionsTag = curNode.Element("Resolutions");
                    if (resolutionsTag != null)
                    {
                        foreach (var resNode in resolutionsTag.Elements("Resolution").Select(res => res))
                        {
                            var resolution = (Resolution)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Resolution), resNode.ToString());

                            foreach (var codec in resolution.Codecs)
                            {
                                // Each codec of each resolution gets its own VideoCodecInfo, with
                                // no merging by type. Example: two resolutions that both list H264
                                // produce two H264 entries with one resolution each, where the
                                // XElement overload produces one entry holding two.
                                var newCodec = new VideoCodecInfo();
                                newCodec.Type = GetVideoCodec(codec.Name);
                                newCodec.Resolutions.Add(resolution);
                                newCamera.Codecs.Add(newCodec);
                            }
                        }
                    }

                    // Returning from inside try still runs the finally, so the reader is closed on
                    // this path too.
                    return newCamera;
                }
            }
            finally
            {
                reader.Close();
            }

            // Reached when no Camera element matches both names.
            return null;
        }

        /// <summary>
        /// Gets the Device object associated to this driver
        /// </summary>
        public Device Device
        {
            get
            {
                return _device;
            }
        }

        /// <summary>
        /// Returns the field as assigned elsewhere; this class never sets it, so it stays null
        /// until a derived driver does.
        /// </summary>
        public DeviceCapabilities Capabilities
        {
            get
            {
                return _deviceCapabilities;
            }
        }

        /// <summary>
        /// Returns a new empty list on every call, so callers can't change shared state through it.
        /// </summary>
        public virtual List<VideoStreamingProtocol> SupportedStreamingProtocols
        {
            get
            {
                return new List<VideoStreamingProtocol>();
            }
        }

        /// <summary>
        /// Returns null, not an empty list.
        /// </summary>
        public virtual List<CameraManufacturerInfo> SupportedIpCameras()
        {
            return default(List<CameraManufacturerInfo>);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="device"></param>
        public DeviceDriver(Device device)
        {
            // Only stores the device; Initialize isn't called here.
            _device = device;
        }

        /// <summary>
        /// Creates and adds a specified number of default Cameras to the Device object.
        /// If the Device already has 1 or more Cameras, then no Cameras are added.
        /// </summary>
        /// <param name="count"></param>
        public virtual void AddDefaultCameras(int count)
        {
            // Does nothing when the device already has any camera, so repeated calls never stack
            // default cameras.
            if (this.Device.Cameras.Count > 0)
            {
                return;
            }

            // Titles are one-based while Number is zero-based. Example: a count of 3 adds Camera
            // 1, Camera 2 and Camera 3 with Numbers 0, 1 and 2. A count of zero or less adds
            // nothing.
            for (int i = 0; i < count; i++)
            {
                string title = string.Format("Camera {0}", i + 1);

                Camera camera                                 = new Camera();
                // Every default camera claims configuration, H264, motion events and PTZ support,
                // regardless of the device.
                camera.Capabilities.SupportsConfiguration     = true;
                camera.Capabilities.VideoFormatH264           = true;
                camera.Capabilities.SupportsMotionDetectionEvent = true;
                camera.Capabilities.SupportsPtz               = true;

                // Each camera is linked back to the device before it is added to the device's
                // list.
                camera.Device                                 = this.Device;
                camera.Title                                  = title;
                camera.Number                                 = i;
                camera.IsVisible                              = true;
                this.Device.Cameras.Add(camera);
            }
        }

        /// <summary>
        /// Optional DeviceDriver initialization code, such as hooking up event handlers, creating objects, or setting a state.
        /// One should call Initialize() from the DeviceDriver constructor.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Optional DeviceDriver Shutdown code.
        /// One should call Shutdown() when the main form is unloading.
        /// </summary>
        public virtual void Shutdown()
        {
        }

        /// <summary>
        /// Synchronous.
        /// Returns true if a connection is made within 2 seconds.
        /// False if the connection takes longer than 2 seconds.
        /// </summary>
        public virtual bool TestConnectionSync()
        {
            // Every failure in address resolution, DNS or the connect itself is caught below and
            // reported as false with a logged warning.
            try
            {
                TcpClient client = new TcpClient();
                var deviceAddr = _device.Address;
                var port = _device.Port;
                IPAddress ipAddress;

                // An IP literal is used directly with the device's port; any other text is treated
                // as a dynamic DNS name.
                if (!IPAddress.TryParse(deviceAddr, out ipAddress))
                {
                    string defaultAddress = string.Empty;
                    int defaultPort;
                    // The HTTP-based resolver yields the host and port of the final response URI.
                    ResolveDdnsConnection(deviceAddr, _device.Port, _device.UserName, _device.Password, out defaultAddress, out defaultPort);
                    // If the resolved host isn't an IP literal, it is looked up in DNS and the
                    // device's own port is kept. If it is one, both the resolved address and port
                    // replace the device's.
                    if (!IPAddress.TryParse(defaultAddress, out ipAddress))
                    {
                        deviceAddr = ResolveDeviceAddress(defaultAddress);
                    }
                    else
                    {
                        deviceAddr = defaultAddress;
                        port = defaultPort;
                    }
                }

                // BeginConnect starts the attempt without blocking, so the wait below can enforce
                // the time limit.
                IAsyncResult result = client.BeginConnect(deviceAddr, port, null, null);
                
                bool success = false;
                // Waits at most 2000 ms. Example: a device that accepts after 1.5 s counts as
                // reachable, while one that needs 3 s returns false.
                if (result.AsyncWaitHandle.WaitOne(2000, false))
                {
                    // EndConnect rethrows a refused or failed connection, which the catch turns
                    // into false.
                    client.EndConnect(result);
                    success = true;
                }

                client.Close();

                return success;
            }
            catch (Exception exception)
            {
                // Only the exception message is logged, through the LogWarning event.
                FireLogWarning(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Synchronous. 
        /// Returns false if the username and password are invalid.
        /// </summary>
        public virtual bool TestCredentialsSync()
        {
            // Throws directly rather than through CommandNotSupported, so overriding
            // CommandNotSupported doesn't change it.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Synchronous. 
        /// Connects to a connection type.
        /// </summary>
        public virtual void ConnectSync()
        {
            // Throws through CommandNotSupported unless a derived driver overrides this method or
            // CommandNotSupported.
            CommandNotSupported();
        }

        /// <summary>
        /// Synchronous. 
        /// Disconnects from a connection type.
        /// </summary>
        public virtual void DisconnectSync()
        {
        }

        public virtual DeviceConnectUi GetDeviceConnectUi(DeviceType deviceType)
        {
            // Builds a connect control pre-filled from the device's default port and streaming
            // protocols; Capabilities must be non-null here.
            DeviceConnectUi ctrl = new DeviceConnectUi();
            ctrl.Device = this.Device;
            ctrl.Port = this.Capabilities.DefaultPort;
            ctrl.StreamingProtocols = this.Capabilities.StreamingProtocols;

            return ctrl;
        }

        /// <summary>
        /// Get a user interface control used to add new cameras.
        /// </summary>
        /// <returns>a user control used to add new cameras.</returns>
        public virtual CameraIpAddUi CameraIpAddGetUiPanel()
        {
            // Returns a plain panel. CameraIpAddGetUiForm calls this virtual method, so an
            // override changes the panel that form shows.
            return new CameraIpAddUi();
        }

        public virtual FormCameraIpAdd CameraIpAddGetUiForm(bool specifyIndex)
        {
            FormCameraIpAdd form = new FormCameraIpAdd();
            form.Device = _device;
            form.AllowUserToChooseCameraNumber = specifyIndex;
            // The panel is created through the virtual method before Dock and the manufacturer
            // list are set on it.
            form.CameraIpAddUiControl = CameraIpAddGetUiPanel();
            form.CameraIpAddUiControl.Dock = DockStyle.Fill;
            // Can be null when no catalog is loaded, because CameraIpGetManufacturerInfoList
            // returns null in that case.
            form.CameraIpAddUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();

            return form;
        }

        public virtual Form CameraIpAddGetWebUiFrom()
        {
            throw new NotImplementedException();
        }

        public virtual void CameraIpAdd(List<Camera> newCameras)
        {
            // IP camera add and delete commands throw by default, and
            // CameraPanoramicConfigurationSet and CameraPanoramicDelete call them.
            CommandNotSupported();
        }

        public virtual void CameraIpDelete(List<Camera> deleteCameras)
        {
            CommandNotSupported();
        }

        public virtual void CameraIpDelete(Camera camera)
        {
            // CameraPanoramicDelete calls this single-camera overload once per associated camera.
            CommandNotSupported();
        }

        public virtual void CameraIpDeleteAll(Device device)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// No-op in the base driver.
        /// </summary>
        public virtual void UpdateIpCamerasCapabilities(Device device)
        {
        }

        /// <summary>
        /// Gets the camera models of a manufacturer.
        /// </summary>
        /// <returns></returns>
        public virtual List<string> CameraIpGetModels(Device device, EquipmentManufacturer manufacturer)
        {
            // Returns the manufacturer's model names without duplicates, in ascending order. The
            // SortedDictionary serves as a sorted set; only its keys matter.
            var arrangedModels = new SortedDictionary<string, string>();
            // The indexer throws KeyNotFoundException for a manufacturer not in the catalog, so
            // the null check below only catches a key mapped to null.
            var attributes = CamerasByManufacturer[manufacturer];
            if (attributes == null)
                return new List<string>();

            foreach (var cameraModel in attributes.CameraModels)
            {
                // Duplicate names are kept once, and a null Name would throw when used as a key.
                // Example: models B, A, B give A, B.
                if (!arrangedModels.ContainsKey(cameraModel.Name))
                {
                    arrangedModels.Add(cameraModel.Name, string.Empty);
                }
            }

            var result = new List<string>();
            result.AddRange(arrangedModels.Keys);
            // The keys are already ordered by the same default string comparer, so this sort
            // leaves the order unchanged.
            result.Sort();
            return result;
        }

        /// <summary>
        /// Gets the IP Camera properties user interface.
        /// </summary>
        /// <param name="camera">The camera object to get the Ui form for.</param>
        /// <returns></returns>
        public virtual FormCameraProperties CameraIpGetPropertiesUiForm(Camera camera)
        {
            //Gets the properties panel for the Camera Ip 
            return new FormCameraProperties(camera);
        }

        /// <summary>
        /// Gets the user interface to add an encoder.
        /// </summary>
        /// <param name="device">The device to get the user interface for.</param>
        /// <returns>FormEncoderAdd</returns>
        public virtual FormEncoderAdd EncoderAddGetUiForm(Device device)
        {
            // Throws directly; the base driver has no encoder UI.
            throw new NotImplementedException();
        }

        public virtual void EncoderAdd(Form encoderAddForm)
        {
            // Encoder add and delete commands all throw through CommandNotSupported by default.
            CommandNotSupported();
        }

        public virtual void EncoderAdd(Encoder encoder, List<int> encoderCameraNumbers)
        {
            CommandNotSupported();
        }

        public virtual void EncoderDelete(Encoder encoder)
        {
            CommandNotSupported();
        }

        public virtual Device GetDevice(DeviceType deviceType)
        {
            // Returns null in the base driver.
            return null;
        }

        public virtual DateTime GetDeviceDateTime()
        {
            // DateTime.MinValue is the default when a driver doesn't read the device clock.
            return DateTime.MinValue;
        }

        public virtual List<string> GetDeviceCapabilitiesManufacturers(Device device)
        {
            // The capability query methods return new empty lists, so callers get nothing to show
            // rather than an exception.
            return new List<string>();
        }

        public virtual List<string> GetDeviceCapabilitiesModels(Device device, string manufacturer)
        {
            return new List<string>();
        }

        /// <summary>
        /// Interogates the device for available video encodings
        /// </summary>
        /// <param name="device">Device object to get data for</param>
        /// <param name="manufacturer">Manufacturer to obtain models for</param>
        /// <param name="model">Model to return video encodings for</param>
        /// <returns>List of video codecs for a device</returns>
        public virtual List<VideoCodec> GetDeviceCapabilitiesCodecs(Device device, string manufacturer, string model)
        {
            return new List<VideoCodec>();
        }

        /// <summary>
        /// Sends a command to a Device object to begin showing live video.
        /// </summary>
        /// <param name="video"></param>
        public virtual void LiveVideoShow(Video video)
        {
            // Live video show and pause throw through CommandNotSupported, while
            // LiveVideoDigitalZoom below is a silent no-op.
            CommandNotSupported();
        }

        public virtual void LiveVideoPause(Video video)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Applies a rectangle using client coordinates to live video
        /// </summary>
        /// <param name="video"></param>
        /// <param name="rect"></param>
        public virtual void LiveVideoDigitalZoom(Video video, Rectangle rect)
        {
        }

        /// <summary>
        /// Sends a command to a Device object to seek playback video.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="time"></param>
        public virtual void PlaybackSeek (Video video, DateTime time)
        {
        }

        /// <summary>
        /// The multi-video seek throws, while the single-video seek above silently does nothing.
        /// </summary>
        public virtual void PlaybackSeek (List <Video> videos, DateTime time)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a Device object to play playback video at the normal speed.
        /// </summary>
        /// <param name="video"></param>
        public virtual void PlaybackPlay (Video video)
        {
        }

        /// <summary>
        /// The list overload is a no-op and doesn't fan out to the single-video PlaybackPlay.
        /// </summary>
        public virtual void PlaybackPlay (List <Video> videoList)
        {
        }

        public virtual void PlaybackPlay(Video video, float speed)
        {
            // Drops the speed and delegates to the one-argument overload, so a driver that
            // overrides only PlaybackPlay(Video) still starts playback at normal speed.
            this.PlaybackPlay(video);
        }

        /// <summary>
        /// Sends a command to a Device object to pause playback video.
        /// </summary>
        /// <param name="video"></param>
        public virtual void PlaybackPause (Video video)
        {
        }

        /// <summary>
        /// Sends a command to a Device object to resume playback video.
        /// </summary>
        /// <param name="video"></param>
        public virtual void PlaybackResume (Video video)
        {
        }

        public virtual void PlaybackResume (List <Video> videos)
        {
            // Unlike the single-video PlaybackResume, the list overload throws.
            CommandNotSupported();
        }

        /// <summary>
        /// Rewinds playback video.
        /// </summary>
        /// <param name="speed">Speed when rewinding.</param>
        public virtual void PlaybackRewind (Video video, float speed)
        {
        }

        public virtual void PlaybackRewind(Video video, float speed, int numOfIFrameToSkip)
        {
            // Drops the I-frame skip count and forwards to PlaybackRewind(video, speed).
            this.PlaybackRewind(video, speed);
        }

        public virtual void PlaybackRewind(Video video, DateTime startTime, float speed, int numOfIFrameToSkip)
        {
            // Drops the start time and the skip count as well; only the speed reaches the
            // two-argument overload.
            this.PlaybackRewind(video, speed);
        }

        public virtual void PlaybackRewind (List <Video> videoList, float speed, int numOfIFrameToSkip)
        {
            // The list overload throws instead of forwarding per video.
            CommandNotSupported();
        }

        /// <summary>
        /// FastForward playback video.
        /// </summary>
        /// <param name="speed">Speed when fast-forwarding.</param>
        public virtual void PlaybackFastForward (Video video, float speed)
        {
            // Throws by default, so the three-argument overload that forwards here also throws
            // unless one of them is overridden.
            CommandNotSupported();
        }

        public virtual void PlaybackFastForward(Video video, float speed, int numOfIFrameToSkip)
        {
            this.PlaybackFastForward(video, speed);
        }

        public virtual void PlaybackFastForward (List <Video> videos, float speed, int numOfIFrameToSkip)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Seeks playback video to the previous Frame
        /// </summary>
        /// <param name="video"></param>
        public virtual void PlaybackFramePrevious (Video video)
        {
        }

        /// <summary>
        /// Seeks playback video to the next Frame
        /// </summary>
        /// <param name="video"></param>
        public virtual void PlaybackFrameNext (Video video)
        {
        }

        /// <summary>
        /// Opens a local video file to playback.
        /// </summary>
        /// <param name="videoFile"></param>
        public virtual void PlaybackLocalFileOpen(Video videoFile)
        { 
        }

        /// <summary>
        /// Applies a rectangle using client coordinates to playback video
        /// </summary>
        /// <param name="video"></param>
        /// <param name="rect"></param>
        public virtual void PlaybackDigitalZoom(Video video, Rectangle rect)
        {
        }

        public virtual void PlaybackDecodeIFrameOnly(Video video, bool iFrameOnly)
        {
            // Throws by default; there is no fallback to full decoding.
            CommandNotSupported();
        }

        /// <summary>
        /// No-op in the base driver.
        /// </summary>
        public virtual void MetadataPlay(Video video, List<MetadataSettings> metadataSettings, DateTime startTime, DateTime endTime)
        {
        }

        public virtual void VideoClose (Video video)
        {
            // Closing a video throws by default.
            CommandNotSupported();
        }

        public virtual DateTime VideoGetTime (Video video)
        {
            CommandNotSupported();
            // Reached only if CommandNotSupported is overridden to return normally.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Having Timeline call this method instead of each individual video for the ability for
        /// devices to fire single network calls to get what is needed.
        /// </summary>
        /// <param name="videoStartList"></param>
        /// <param name="videoStopList"></param>
        public virtual bool VideoPagingStartStop(bool isLiveVideo, DateTime videoTime, List<Video> videoStartList, List<Video> videoStopList)
        {
            // Returns false without touching either list.
            return false;
        }

        /// <summary>
        /// Sends a command to a Device object to stream video.
        /// </summary>
        /// <param name="video"></param>
        public virtual void StreamOpen (Video video)
        {
            // Opening a stream throws by default; both overloads go through CommandNotSupported.
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a video frame for playback from a specified time.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="timeStamp"></param>
        public virtual void StreamOpen (Video video, DateTime timeStamp)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a Device object to close a stream video.
        /// </summary>
        /// <param name="video"></param>
        public virtual void StreamClose (Video video)
        {
            CommandNotSupported();
        }

        public virtual void StreamPacketEnable (Video video, bool enable)
        {
            // The per-stream enable switches for packets, video, audio and metadata all throw by
            // default. The matching Stream...Received events below carry that data when a driver
            // raises them.
            CommandNotSupported();
        }

        public virtual void StreamVideoEnable (Video video, bool enable)
        {
            CommandNotSupported();
        }

        public virtual void StreamAudioEnable (Video video, bool enable)
        {
            CommandNotSupported();
        }

        public virtual void StreamMetadataEnable (Video video, bool enable)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Bandwidth and stream selection calls are no-ops by default. BandwidthChanged and
        /// StreamSelectedChanged are raised only by drivers that act on them.
        /// </summary>
        public virtual void BandwidthSetLow(Video video)
        {}

        public virtual void BandwidthSetHigh(Video video)
        {}

        public virtual Form DeviceNetworkStatistics(Device device)
        {
            // Throws directly rather than through CommandNotSupported.
            throw new NotImplementedException();
        }

        public virtual void StreamSetAlternate(Video video)
        { }

        public virtual void StreamSetPrimary(Video video)
        {}

        /// <summary>
        /// Enables the device's audio input.
        /// </summary>
        public virtual void AudioInputEnable(Video video, bool doEnable)
        {
        }

        /// <summary>
        /// The audio input and output switches are no-ops by default.
        /// </summary>
        public virtual void AudioInputEnable(Device device)
        {
        }

        /// <summary>
        /// Enables the device's audio output.
        /// </summary>
        public virtual void AudioOutputEnable(Video video, bool doEnable)
        {

        }

        /// <summary>
        /// Sends a command to a Device object to begin recording local video.
        /// </summary>
        /// <param name="filepath"></param>
        public virtual void LocalRecordingStart(Video video, string filepath)
        {
        }

        /// <summary>
        /// Sends a command to a Device object to stop recording local video.
        /// </summary>
        /// <param name="video"></param>
        public virtual void LocalRecordingStop(Video video)
        {
        }

        /// <summary>
        /// Copies a local recording to a destination file.
        /// </summary>
        /// <param name="video"></param>
        public virtual void LocalRecordingExport(Video video, string fromFilepath, string destinationFilepath)
        {
            // A missing source file makes the export return silently, with no exception or event.
            if (!File.Exists(fromFilepath))
            {
                return;
            }

            // The third argument lets the copy overwrite an existing destination file.
            File.Copy(fromFilepath, destinationFilepath, true);
        }

        public virtual bool IsVideoFileEncrypted(Video video)
        {
            // Base drivers report exports as unencrypted; WriteVideoFileFooter copies this answer
            // into the tag's IsEncrypted flag.
            return false;
        }

        /// <summary>
        /// Sends a command to a Device object to begin exported or partial video.
        /// </summary>
        /// <param name="videos"></param>
        /// <param name="destinationFilepath"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        public virtual void ExportVideo(Video[] videos, string destinationFilepath, DateTime startTime, DateTime endTime)
        {
            // All export overloads throw by default, and the longer ones don't fall back to the
            // shorter.
            CommandNotSupported();
        }

        public virtual void ExportVideo(Video[] videos, string destinationFilepath, DateTime startTime, DateTime endTime, string state)
        {
            CommandNotSupported();

        }

        public virtual void ExportVideo(Video[] videos, string destinationFilepath, DateTime startTime, DateTime endTime, string state, uint maxFileSize, string applicationData)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a Device object to abort export video.
        /// </summary>
        /// <param name="videos"></param>
        public virtual void ExportVideoAbort(Video[] videos)
        {
            CommandNotSupported();
        }

        public virtual void ExportVideoAbort(Device device)
        {
            // Export abort and pause throw by default, for both video arrays and whole devices.
            CommandNotSupported();
        }

        public virtual void ExportVideoPause(Video[] videos)
        {
            CommandNotSupported();
        }

        public virtual void ExportVideoPause(Device device)
        {
            CommandNotSupported();
        }

        public virtual long ExportVideoEstimatedFileSize(Video video, DateTime startTime, DateTime endTime)
        {
            // An estimate of zero bytes in the base driver.
            return 0L;
        }

        /// <summary>
        /// Sends a command to a Device object to begin an export snapshot image.
        /// </summary>
        /// <param name="video"></param>
        public virtual Bitmap ExportSnapshot(Video video)
        {
            // Snapshot getters return null rather than throwing, so callers must check for a
            // missing image.
            return null;
        }

        public virtual void ExportSnapshotRetrieve(Video video, DateTime dateTime)
        {
        }

        public virtual Image ExportSnapshot(Camera camera, ref DateTime snapshotTime)
        {
            return null;
        }

        public virtual Image ExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            return null;
        }

        /// <summary>
        /// Exports snapshots for a given device's camera.
        /// </summary>
        /// <param name="device">The device used to for the search request.</param>
        /// <param name="cameraNumbers">The camera numbers to search.</param>
        /// <param name="startTime">Start time for exported snapshots.</param>
        /// <param name="endTime">End time for exported snapshots.</param>
        /// <param name="imageInterval">Interval that snapshots should occur within the time range.</param>
        public virtual void ExportSnapshots(Device device, List<int> cameraNumbers, DateTime startTime, DateTime endTime, System.TimeSpan imageInterval)
        {
            // Both bulk snapshot exports and their aborts throw by default.
            CommandNotSupported();
        }

        /// <summary>
        ///  Sends a command to a Device object to export snapshot exports.
        /// </summary>
        /// <param name="sourceFilepath">File path and name of the source file.</param>
        /// <param name="cameraNumbers">The camera numbers to search.</param>
        /// <param name="startTime">Start time for exported snapshots.</param>
        /// <param name="endTime">End time for exported snapshots.</param>
        /// <param name="imageInterval">Interval that snapshots should occur within the time range.</param>
        public virtual void ExportSnapshots(string sourceFilepath, List<int> cameraNumbers, DateTime startTime, DateTime endTime, System.TimeSpan imageInterval)
        {
            CommandNotSupported();
        }

        public virtual void ExportSnapshotsAbort(Device device)
        {
            CommandNotSupported();
        }

        public virtual void ExportSnapshotsAbort(string sourceFilepath)
        {
            CommandNotSupported();
        }

        public virtual void ExportDeviceLog(string filepath)
        {
            // Exporting the device log throws by default.
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to Set a PTZ preset.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="presetIndex"></param>
        public virtual void PtzPresetSet (Video video, int presetIndex)
        {
            // Every PTZ command in this block throws through CommandNotSupported unless a derived
            // driver overrides it.
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to Go To to a PTZ preset.
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="presetIndex"></param>
        public virtual void PtzPresetGoto (Camera camera, int presetIndex)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to pan left.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzPanLeft (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to pan right.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzPanRight (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to tilt up.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzTiltUp (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to tilt down.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzTiltDown (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to zoom in.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzZoomIn (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to zoom out.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzZoomOut (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to widen the iris.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzIrisEnlarge (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to shrink the iris.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzIrisShrink (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to focus near.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzFocusNear (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to focus far.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="speed"></param>
        public virtual void PtzFocusFar (Video video, int speed)
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Sends a command to a PTZ to stop PTZ motions.
        /// </summary>
        /// <param name="video"></param>
        public virtual void PtzStop (Video video)
        {
            // Stopping PTZ motion throws by default, like starting it.
            CommandNotSupported();
        }

        /// <summary>
        /// Tour Goto - will position a PTZ to Preset 1 in a Tour, Preset 2, etc.
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="tour"></param>
        public virtual void PtzTourGoto (Camera camera, int tour)
        {
            // Tour goto and tour recording throw by default.
            CommandNotSupported();
        }

        public virtual void PtzTourRecordStart (Video video, int tour)
        {
            CommandNotSupported();
        }

        public virtual void PtzTourRecordStop (Video video, int tour)
        {
            CommandNotSupported();
        }

        public virtual void PtzAutofocus (Video video)
        {
            CommandNotSupported();
        }

        public virtual void PtzResetLens (Video video)
        {
            CommandNotSupported();
        }

        public virtual void Ptz (Video video, int panSpeed, int tiltSpeed, int zoomSpeed)
        {
            // Combined pan, tilt and zoom call; it throws by default like the single-axis
            // commands.
            CommandNotSupported();
        }

        /// <summary>
        /// POS mode, notifications and diagnostics are no-ops until overridden.
        /// </summary>
        public virtual void PosModeSet (Video video, PosMode mode)
        {
        }

        public virtual void NotificationsStart ()
        {
        }

        public virtual void NotificationsStop ()
        {
        }

        public virtual void DiagnosticsRetrieve ()
        {
        }

        /// <summary>
        /// Sends a request to a Device object to retrieve its configuration.
        /// </summary>
        public virtual void ConfigurationDeviceRetrieve ()
        {
            // Configuration retrieval and set throw by default, while the validity and change
            // checks below return false.
            CommandNotSupported();
        }

        public virtual Form ConfigurationDeviceGetUi()
        {
            // Returns null, so callers get no configuration form from the base driver.
            return null;
        }

        public virtual void ConfigurationDeviceSet ()
        {
            CommandNotSupported();
        }

        public virtual void ConfigurationDeviceSettingsGet ()
        {
            CommandNotSupported();
        }

        public virtual void ConfigurationDeviceSettingsSet ()
        {
            CommandNotSupported();
        }

        public virtual void ConfigurationDeviceSetDefault ()
        {
        }

        public virtual bool ConfigurationDeviceIsValid ()
        {
            // False by default, which also makes ConfigurationCameraIsValid and
            // ConfigurationPanoramicCameraIsValid return false.
            return false;
        }

        public virtual bool ConfigurationDeviceShouldReboot ()
        {
            return false;
        }

        public virtual bool ConfigurationDeviceHasChanged ()
        {
            return false;
        }


        public virtual void ConfigurationDeviceBulkRetrieve()
        {
            // Throws by default. ConfigurationDeviceFileDownload calls it first, so the download
            // throws before creating any file unless this is overridden.
            CommandNotSupported();
        }

        public virtual bool ConfigurationDeviceBulkSaveState(UserControl configControl)
        {
            return false;
        }

        public virtual void ConfigurationDeviceBulkSet(object deviceStateXML)
        {
            // Throws by default; ConfigurationDeviceFileUpload passes the decoded file text here.
            CommandNotSupported();
        }

        public virtual Form ProvisionDeviceGetUi()
        {
            return null;
        }

        public virtual void ConfigurationDeviceFileDownload(string filename)
        {
            // The settings must be on the device when this call returns, because the write below
            // reads Device.Settings straight away.
            ConfigurationDeviceBulkRetrieve();

            // FileMode.Create truncates an existing file or creates a new one.
            var fileStream = new FileStream(filename, FileMode.Create);
            var temp = new ASCIIEncoding();
            // ASCII encoding gives one byte per character, so Settings.Length equals the byte
            // count; characters outside ASCII are written as question marks.
            fileStream.Write(temp.GetBytes(this.Device.Settings), 0, this.Device.Settings.Length);
            fileStream.Close();

            // Raised only after the file has been written and closed.
            FireConfigurationDeviceFileDownloaded(this.Device, filename);
        }

        public virtual void ConfigurationDeviceFileUpload(string filename)
        {
            // Subscribers hear of the change before the file is read, so they are told even when
            // the read, the bulk set or the reboot then fails.
            FireConfigurationDeviceChanging(this.Device);

            // FileMode.Open requires an existing file; a missing one throws.
            var fileStream = new FileStream(Convert.ToString(filename), FileMode.Open);
            var fileContent = new Byte[fileStream.Length];
            fileStream.Read(fileContent, 0, (int)fileStream.Length);
            fileStream.Close();

            var encoder = new ASCIIEncoding();
            // Decodes as ASCII, so bytes above 127 become question marks in the text handed to the
            // bulk set.
            var value = encoder.GetString(fileContent);
            // The settings are applied first and the device rebooted second. With the base
            // versions of both, the bulk set throws and the reboot is never reached.
            ConfigurationDeviceBulkSet(value);
            RebootDevice();

            // Raised only if both the bulk set and the reboot return without throwing.
            FireConfigurationDeviceFileUploaded(this.Device, filename);
        }

        public virtual UserControl ConfigurationDeviceBulkGetUi(object obj)
        {
            // Returns null, so no bulk configuration control is offered by default.
            return null;
        }

        /// <summary>
        /// Returns the channel index  as a string.
        /// Read only, setting is ignored.
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        public virtual string CameraDynamicChannelIndexString(Camera camera)
        {
            // Example: camera Number 0 gives 1 and Number 7 gives 8.
            return string.Format("{0}", camera.Number + 1);
        }

        /// <summary>
        /// Controls a request to Device object to retrieve camera settings.
        /// </summary>
        /// <param name="camera"></param>
        public virtual void ConfigurationCameraRetrieve(Camera camera)
        {
            // Camera configuration retrieval throws by default.
            CommandNotSupported();
        }

        /// <summary>
        /// Returns a user-interface for camera configuration.
        /// Call ConfigurationCameraRetrieve() prior to requesting the UI.
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        public virtual Form ConfigurationCameraGetUi(Camera camera)
        {
            // Returns null, so callers get no camera form from the base driver.
            return null;
        }

        /// <summary>
        /// Controls a request to Device object to set camera settings.
        /// If the Camera parameter is NULL, then applies to all cameras.
        /// </summary>
        /// <param name="camera"></param>
        public virtual void ConfigurationCameraSet(Camera camera)
        {
            // Throws by default for a single camera and for the null, all-cameras case alike.
            CommandNotSupported();
        }

        public virtual bool ConfigurationCameraHasChanged()
        {
            return false;
        }

        /// <summary>
        /// Video device configuration is valid if all channels are valid.
        /// However a non-video device configuration doesn't have channels.
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        public virtual bool ConfigurationCameraIsValid(Camera camera)
        {
            // The camera argument plays no part here; validity comes from the whole-device check.
            return this.ConfigurationDeviceIsValid();
        }

        public virtual void ConfigurationEncoderRetrieve(Encoder encoder)
        {
            // Encoder configuration retrieval and set throw by default, and the UI getter returns
            // null.
            CommandNotSupported();
        }

        public virtual Form ConfigurationEncoderGetUi(Encoder encoder)
        {
            return null;
        }

        public virtual void ConfigurationEncoderSet(Form encoderForm)
        {
            CommandNotSupported();
        }

        public virtual void FirmwareUpload(string firmwareFilepath)
        {
            // Firmware upload throws by default; FirmwareUploading and FirmwareUploaded are raised
            // only by drivers that implement it.
            CommandNotSupported();
        }

        /// <summary>
        /// A command to restart a device.
        /// </summary>
        public virtual void RebootDevice()
        {
            // Throws by default; ConfigurationDeviceFileUpload calls it after applying the
            // settings.
            CommandNotSupported();
        }

        /// <summary>
        /// Executes a Search request against a specified Device/Camera.
        /// </summary>
        /// <param name="searchRequest"></param>
        public virtual void Search(SearchRequest searchRequest)
        {
            // Search and search abort throw by default; results arrive through
            // SearchResultsRetrieved when a driver implements them.
            CommandNotSupported();
        }

        public virtual void SearchAbort()
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Throws a NotImplementedException.
        /// </summary>
        public virtual void CommandNotSupported()
        {
            // Shared fallback for unsupported commands. Because it is virtual, overriding it to
            // return normally turns every method that only calls it into a no-op, and VideoGetTime
            // then returns DateTime.MinValue.
            throw new NotImplementedException();
        }

        public virtual bool IsConnected
        {
            get
            {
                // Throws directly, so reading IsConnected on a driver that doesn't override it
                // always throws.
                throw new NotImplementedException();
            }
        }

        public virtual bool IsPlayingBack(Video video)
        {
            // Both video status checks answer false by default.
            return false;
        }

        public virtual bool IsLive(Video video)
        {
            return false;
        }

        public virtual void RestoreDeviceToFactoryDefaults(Device device)
        { }

        public virtual void UpdateVideoFileInfo(VideoFile videoFile)
        {
            // File info updates and hard disk queries throw by default, while the storage mode
            // reads as 0.
            CommandNotSupported();
        }

        public virtual void GetHardDiskDriveInfo(Device device)
        {
            CommandNotSupported();
        }

        public virtual int DeviceCurrentStorageMode(Device device)
        {
            return 0;
        }

        public virtual void DiskAnalysisRetrieve()
        {
            // Disk analysis retrieval and abort throw by default.
            CommandNotSupported();
        }

        public virtual void DiskAnalysisAbort()
        {
            CommandNotSupported();
        }

        /// <summary>
        /// Returns a reference to a form to display disk analysis data.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="results"></param>
        public virtual FormDiskAnalysis DiskAnalysisGetUi(Device device, List<SearchResult> results)
        {
            // Builds the analysis form and loads the results into it as tracks for the given
            // device.
            FormDiskAnalysis form = new FormDiskAnalysis();
            form.AddTracks(device, results);

            return form;
        }

        public virtual void CameraAnalysisRetrieve(Camera camera, SearchRequest searchRequest)
        {
            // Camera analysis retrieval and abort throw by default.
            CommandNotSupported();
        }

        public virtual void CameraAnalysisAbort(Camera camera)
        {
            CommandNotSupported();
        }

        protected void SetVideoState(Video video, VideoState newState)
        {
            // A null video is ignored silently, with no state change and no event.
            if (video == null)
            {
                return;
            }

            // The state is updated before the event, so VideoStateChanged handlers read the new
            // state.
            video.SetState(newState);
            FireVideoStateChanged(video);
        }

        /// <summary>
        /// Text overlay, discovery and alarm I/O calls are no-ops in the base driver.
        /// </summary>
        public virtual void TextOverlayWriteLine(Video video, string text)
        {
        }

        public virtual void TextOverlayClear(Video video)
        {
        }

        public virtual void DiscoveryStart(string address, int port)
        {
        }

        public virtual void DiscoveryStop()
        {
        }

        public virtual void TriggerAlarmOutput(DigitalOutput AlmOutput)
        {
        }

        public virtual void UpdateDigitalAlarmIO()
        {
        }

        protected virtual void WriteVideoFileFooter(Video video, VideoFile videoFile)
        {
            // Wraps the single video in an array so both overloads write the footer the same way.
            WriteVideoFileFooter(new Video[] { video }, videoFile);
        }

        public virtual void WriteVideoFileFooter(Video[] videos, VideoFile videoFile)
        {
            // driverDevice marks whether the device-level tag fields have been filled yet.
            Device driverDevice = null;
            int fileExtIndex = 0;
            string filename = string.Empty;

            VideoFileTag videoFileTag = new VideoFileTag();
            List<int> cameraNumbers = new List<int>();
            List<string> cameraTitles = new List<string>();

            // Walks the exported videos. Device, title and time fields come from the first one;
            // camera numbers, titles and the trimmed file name are gathered from every one.
            foreach (Video video in videos)
            {
                if (video == null)
                {
                    // Any null entry aborts with ArgumentNullException before any file is touched.
                    throw new ArgumentNullException("video");
                }

                #region Set Device specified VideoFileTag information

                // Only the first video fills device type, titles, times, frame rate and flags.
                if (driverDevice == null)
                {
                    driverDevice = video.Camera.Device;
                    videoFileTag.DeviceType = video.Camera.Device.Type;
                    // Titles longer than 100 characters are cut to their first 99. Example: a
                    // 150-character title keeps 99 characters, and one of exactly 100 is stored
                    // whole.
                    if (video.Camera.Device.Title.Length > 100)
                    {
                        videoFileTag.DeviceTitle = video.Camera.Device.Title.Substring(0, 99);
                    }
                    else
                    {
                        videoFileTag.DeviceTitle = video.Camera.Device.Title;
                    }

                    if (video.Camera.Title.Length > 100)
                    {
                        videoFileTag.CameraTitle = video.Camera.Title.Substring(0, 99);
                    }
                    else
                    {
                        videoFileTag.CameraTitle = video.Camera.Title;
                    }

                    // Times, frame rate and application data are copied from the VideoFile being
                    // exported.
                    videoFileTag.VideoStartTime = videoFile.StartTime;
                    videoFileTag.VideoEndTime = videoFile.EndTime;
                    videoFileTag.FrameRate = videoFile.FrameRate;
                    videoFileTag.ApplicationData = videoFile.ApplicationData;
                    // The offset is always zero and date-time display is always on, whatever the
                    // device reports.
                    videoFileTag.TimeZoneOffset = 0;
                    videoFileTag.ShowDateTime = true;
                    // Asks the virtual IsVideoFileEncrypted, which returns false in the base
                    // driver.
                    videoFileTag.IsEncrypted = IsVideoFileEncrypted(video);
                    // View videos also get dewarp data through WriteVideoFileDewarpFooter, which
                    // is a no-op in this class.
                    if (video is VideoView)
                    {
                        WriteVideoFileDewarpFooter(video, videoFileTag);
                    }
                }

                #endregion

                #region Set VideoFile specified VideoFileTag information

                // Uses the last entry in the device's exported extension list; an empty list makes
                // the index -1 and the lookup below throws.
                fileExtIndex = video.Camera.Device.Capabilities.ExportedVideoFileExtensions.Length - 1;
                // The extension is removed as a unit from the end of the path. Example: extension
                // ".avi" on "C:\exp\clip.avi" leaves "C:\exp\clip". The result is then used as a
                // file name prefix match below.
                string fileExt = video.Camera.Device.Capabilities.ExportedVideoFileExtensions[fileExtIndex];
                // Reassigned on every pass, so when several videos are exported the trimmed name
                // comes from the last video's device extension.
                filename = videoFile.Filepath.EndsWith(fileExt, StringComparison.OrdinalIgnoreCase) ? videoFile.Filepath.Substring(0, videoFile.Filepath.Length - fileExt.Length) : videoFile.Filepath;

                // Camera numbers and titles are kept in video order; these titles are not
                // truncated.
                cameraNumbers.Add(video.Camera.Number);
                cameraTitles.Add(video.Camera.Title);

                #endregion
            }

            videoFileTag.CameraNumbers = cameraNumbers.ToArray();
            videoFileTag.CameraTitles = cameraTitles.ToArray();
            // Scans the directory holding videoFile.Filepath; that directory must exist, or
            // GetFiles throws.
            DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(videoFile.Filepath));
            FileInfo[] fileInfos = dirInfo.GetFiles();
            bool fileWritten = false;

            // The tag is appended to every file in the export directory whose name starts with
            // the trimmed name, so all split parts of one export get the same footer.
            foreach (FileInfo fileInfo in fileInfos)
            {
                // The match is on the file name only and ignores case. Example: the trimmed name
                // clip matches clip.avi and CLIP_002.avi but not other.avi.
                if (fileInfo.Name.StartsWith(Path.GetFileName(filename), StringComparison.OrdinalIgnoreCase))
                {
                    // The same tag object is appended to each matching file.
                    videoFileTag.AppendToFile(fileInfo.FullName);
                    fileWritten = true;
                }
            }

            // No match is reported through the Exception event rather than thrown, so the caller's
            // export call returns normally.
            if (!fileWritten)
            {
                FireException(new Exception(string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageInvalidExportPath), videoFile.Filepath)));
            }
        }

        /// <summary>
        /// Hook for view videos; the base version writes nothing.
        /// </summary>
        protected virtual void WriteVideoFileDewarpFooter(Video video, VideoFileTag videoFileTag)
        {
        }

        #region Connection Utility Methods

        /// <summary>
        /// Strips any port after the last colon, then returns the text of a literal IP or the first
        /// address DNS returns for a host name. Example: host:554 is looked up as host.
        /// </summary>
        protected static string ResolveDeviceAddress(string address)
        {
            IPAddress resolvedValue = null;

            // Check to see if input has a port number. if it does, get rid of the port number before
            // we look it up in the DNS tables.
            if (address.Contains(":"))
            {
                address = address.Substring(0, address.LastIndexOf(":"));
            }

            // Verify the IP address is valid
            if (!IPAddress.TryParse(address, out resolvedValue))
            {
                // Try as a host name
                IPAddress[] ipAddresses = Dns.GetHostAddresses(address);
                if (ipAddresses.Length > 0)
                {
                    resolvedValue = ipAddresses[0];
                }
                else
                {
                    // An empty DNS answer becomes ArgumentException; errors from
                    // Dns.GetHostAddresses itself propagate unchanged.
                    throw new ArgumentException("Invalid IP Address", address);
                }
            }

            return resolvedValue.ToString();
        }

        /// <summary>
        /// Resolves a dynamic DNS name by making an HTTP request to it and reporting the host and
        /// port of the final response URI. An IP literal comes back immediately, with port 80 and
        /// no request.
        /// </summary>
        public virtual void ResolveDdnsConnection(string url, int devicePort, string username, string password, out string ipAddress, out int port)
        {
            // Defaults: the input text and port 80, returned as they are only for the IP-literal
            // shortcut.
            ipAddress = url;
            port = 80;
            IPAddress temp;
            if (IPAddress.TryParse(url, out temp))
            {
                ipAddress = temp.ToString();
                return;
            }
            //Default url
            if (!url.StartsWith("http://"))
            {
                url = string.Format("{0}{1}", "http://", url);
            }
            var lastColonIndex = url.LastIndexOf(":");
            if (lastColonIndex != 4 && !Int32.TryParse(url.Substring(lastColonIndex + 1, url.Length - lastColonIndex - 1), out port))
            {
                url = url.Substring(0, lastColonIndex);
            }
            
            var line = string.Empty;
            // The request uses the system proxy, doesn't keep the connection open, and gives up
            // after 15000 ms.
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = WebRequest.GetSystemWebProxy();
            req.KeepAlive = false;
            req.Timeout = 15000;
            req.Headers["Accept-Encoding"] = "gzip";
            req.UseDefaultCredentials = true;

            // Blank credentials are replaced with a built-in default pair before the request.
            if (username.Length == 0 && password.Length == 0)
            {
                username = "admin";
                password = "admin";
            }

            req.Credentials = new NetworkCredential(username, password);
            // A timeout or an error status throws WebException from GetResponse, and
            // TestConnectionSync turns that into false.
            using (var resp = (HttpWebResponse)req.GetResponse())
            using (var respStream = resp.GetResponseStream())
            using (var sr = new StreamReader(respStream))
            {
                line = sr.ReadToEnd();
                // Host and port come from ResponseUri, which reflects any redirect, so on success
                // they replace the port parsed from the URL.
                ipAddress = resp.ResponseUri.Host;
                port      = resp.ResponseUri.Port;
                sr.Close();
                respStream.Close();
                resp.Close();
            }
        }

        #endregion Connection Utility Methods
        #region BackLog

        public virtual void VideoProtect(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            // Video protection and erase commands throw by default; the protection events below
            // report their outcome when a driver raises them.
            CommandNotSupported();
        }

        public virtual void VideoUnprotect(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            CommandNotSupported();
        }

        public virtual void VideoUnprotectSync(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            CommandNotSupported();
        }

        public virtual void VideoProtectAbort()
        {
            CommandNotSupported();
        }

        public virtual void VideoErase(DateTime startTime, DateTime endTime)
        {
            CommandNotSupported();
        }

        public virtual VideoFileTag GetVideoPartialFileTag(string filepath)
        {
            // Returns null, so callers see no partial-file tag from the base driver.
            return null;
        }

        public virtual void CameraPanoramicDelete(CameraPanoramic panoramicCamera)
        {
            //Deletes all the associated cameras
            var camerasToDelete = panoramicCamera.Cameras.ToArray();
            // Each element is cast to CameraView; any other camera type throws
            // InvalidCastException.
            foreach (CameraView camera in camerasToDelete)
            {
                // Uses the single-camera overload, which throws in the base driver.
                CameraIpDelete(camera);
            }
        }

        public virtual bool ConfigurationPanoramicCameraIsValid(CameraPanoramic panoramicCamera)
        {
            // Panoramic validity reuses the whole-device check, so it is false by default.
            return ConfigurationDeviceIsValid();
        }

        public virtual bool CameraPanoramicPoEPlugged(CameraPanoramic panoramicCamera)
        {
            // PoE state reads as unplugged by default, and that value is copied onto the
            // configuration control.
            return false;
        }

        public virtual CameraPanoramicConfigurationUi CameraPanoramicConfigurationGetUi(CameraPanoramic panoramicCamera)
        {
            // The model is resolved with the prefix rules of GetCameraModelInfo; no match throws
            // with the model name in the message.
            var manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(panoramicCamera.Manufacturer);
            var cameraModel = GetCameraModelInfo(manufacturer, panoramicCamera.Model, VideoCodec.H264);
            if (cameraModel == null)
            {
                throw new Exception(string.Format("Unknown panoramic camera model ({0})", panoramicCamera.Model));
            }

            // The control receives the whole catalog along with the resolved model.
            _panoramicCameraConfigurationControl = new CameraPanoramicConfigurationUi(this.Device, CamerasByManufacturer);
            _panoramicCameraConfigurationControl.SetPanoramicCameraAndModel(panoramicCamera, cameraModel);
            _panoramicCameraConfigurationControl.PoEPlug = CameraPanoramicPoEPlugged(panoramicCamera);
            // Snapshot copy, so later edits to panoramicCamera.Cameras don't alter the baseline
            // that CameraPanoramicConfigurationSet diffs against.
            _initialCameras = new List<Camera>(panoramicCamera.Cameras);

            return _panoramicCameraConfigurationControl;
        }

        public virtual FormCameraPanoramicConfiguration CameraPanoramicConfigurationGetUiForm(CameraPanoramic panoramicCamera)
        {
            // Building the control also takes the camera snapshot that
            // CameraPanoramicConfigurationSet needs.
            var panoramicCameraConfigurationControl = this.CameraPanoramicConfigurationGetUi(panoramicCamera);
            var form = new FormCameraPanoramicConfiguration(this);
            form.ConfigurationControl = panoramicCameraConfigurationControl;

            return form;
        }

        public virtual void CameraPanoramicConfigurationSet(CameraPanoramic panoramicCamera)
        {
            // Diffs against the snapshot from CameraPanoramicConfigurationGetUi, and deletes run
            // before adds. Example: a snapshot of A and B with current cameras B and C deletes A,
            // then adds C.
            var camerasToDelete = this.CameraPanoramicGetCamerasToDelete(panoramicCamera, _initialCameras);
            // Both list overloads throw in the base driver, so the delete throws first unless it
            // is overridden.
            CameraIpDelete(camerasToDelete);

            var camerasToAdd = this.CameraPanoramicGetCamerasToAdd(panoramicCamera, _initialCameras);
            CameraIpAdd(camerasToAdd);
        }

        /// <summary>
        /// Analytics rule display is a no-op, and the getter reports no rules.
        /// </summary>
        public virtual void SetDisplayVideoAnalyticsRules(Video video, AnalyticsDisplayRule rule, bool show)
        { }

        public virtual AnalyticsDisplayRule GetDisplayAnalyticRules(Video video)
        { return AnalyticsDisplayRule.None; }

        /// <summary>
        /// Returns the cameras in the snapshot that are no longer on the panoramic camera;
        /// List.Contains uses the camera type's Equals.
        /// </summary>
        private List<Camera> CameraPanoramicGetCamerasToDelete(CameraPanoramic panoramicCamera, List<Camera> oldCameras)
        {
            var camerasToDelete = new List<Camera>();
            foreach (var oldCamera in oldCameras)
            {
                if (!panoramicCamera.Cameras.Contains(oldCamera))
                {
                    camerasToDelete.Add(oldCamera);
                }
            }
            return camerasToDelete;
        }

        /// <summary>
        /// Returns the cameras now on the panoramic camera that weren't in the snapshot, in their
        /// current order.
        /// </summary>
        private List<Camera> CameraPanoramicGetCamerasToAdd(CameraPanoramic panoramicCamera, List<Camera> oldCameras)
        {
            var camerasToAdd = new List<Camera>();
            foreach (var newCamera in panoramicCamera.Cameras)
            {
                if (!oldCameras.Contains(newCamera))
                {
                    camerasToAdd.Add(newCamera);
                }
            }
            return camerasToAdd;
        }

        /// <summary>
        /// Object counting calls are no-ops, except the statistics form, which throws.
        /// </summary>
        public virtual void ObjectCountingReset(Video video)
        { }

        public virtual Form ObjectCountingStatisticsGetUiForm(Camera camera)
        { throw new NotImplementedException(); }

        public virtual void ObjectCountingOverylayChange(Video video)
        { }

        public virtual bool IsObjectCountingOverlayEnable(Video video)
        { return false; }

        #endregion
        #endregion Non-Event Methods
        #region Event Methods

        /// <summary>
        /// Each event below pairs with a Fire helper that returns when nobody is subscribed and
        /// otherwise invokes the handlers synchronously on the calling thread.
        /// </summary>
        public delegate void ConnectionTestHandler(DeviceDriver driver, Exception ex);
        public event ConnectionTestHandler ConnectionTested;

        /// <summary>
        /// Private, unlike the other Fire helpers, so only this class can raise ConnectionTested.
        /// </summary>
        private void FireConnectionTested(DeviceDriver driver, Exception ex)
        {
            if (ConnectionTested == null) { return; }
            ConnectionTested(driver, ex);
        }

        public delegate void CommandHandler(DeviceDriver driver, Command commandType);
        public event CommandHandler CommandCompleted;

        /// <summary>
        /// Derived drivers report finished device-level commands here.
        /// </summary>
        protected void FireCommandCompleted(DeviceDriver driver, Command commandType)
        {
            if (CommandCompleted == null) { return; }
            CommandCompleted(driver, commandType);
        }

        public delegate void CommandVideoCompletedHandler(Video video, Command commandType);
        public event CommandVideoCompletedHandler CommandVideoCompleted;

        /// <summary>
        /// Public, so code outside the driver can also report completion for a video.
        /// </summary>
        public void FireCommandVideoCompleted(Video video, Command commandType)
        {
            if (CommandVideoCompleted == null) { return; }
            CommandVideoCompleted(video, commandType);
        }

        public delegate void CommandVideoFailedHandler(Video video, Command commandType, string errorMessage);
        public event CommandVideoFailedHandler CommandVideoFailed;

        /// <summary>
        /// Public like the completion helper; carries the failed command and its error text.
        /// </summary>
        public void FireCommandVideoFailed(Video video, Command commandType, string errorMessage)
        {
            if (CommandVideoFailed == null) { return; }
            CommandVideoFailed(video, commandType, errorMessage);
        }

        public delegate void VideoHandler(Video video);
        public event VideoHandler VideoStateChanged;

        /// <summary>
        /// Raised by SetVideoState after the state has been set.
        /// </summary>
        protected void FireVideoStateChanged(Video video)
        {
            if (VideoStateChanged == null) { return; }
            VideoStateChanged(video);
        }

        public event VideoHandler BandwidthChanged;

        protected void FireBandwidthChanged(Video video)
        {
            if (BandwidthChanged == null) { return; }
            BandwidthChanged(video);
        }
        public event VideoHandler StreamSelectedChanged;

        protected void FireStreamSelectedChanged(Video video)
        {
            if (StreamSelectedChanged == null) { return; }
            StreamSelectedChanged(video);
        }

        public event VideoHandler AudioChanged;

        protected void FireAudioChanged(Video video)
        {
            if (AudioChanged == null) { return; }
            AudioChanged(video);
        }

        public delegate void ExportVideoFileStartedHandler(Video video, string filename);
        public event ExportVideoFileStartedHandler ExportVideoFileStarted;

        /// <summary>
        /// Reports the file name an export has started writing.
        /// </summary>
        protected void FireExportVideoFileStarted(Video video, string filename)
        {
            if (ExportVideoFileStarted == null) { return; }
            ExportVideoFileStarted(video, filename);
        }

        public delegate void ProgressHandler(Video video, int percentComplete);
        public event ProgressHandler ExportProgress;

        /// <summary>
        /// Reports export progress per video as a percentage.
        /// </summary>
        protected void FireExportProgress(Video video, int percentComplete)
        {
            if (ExportProgress == null) { return; }
            ExportProgress(video, percentComplete);
        }

        public delegate void ExportVideoPausedHandler(Video[] videos, string state, string partialFileName);
        public event ExportVideoPausedHandler ExportVideoPaused;

        protected void FireExportVideoPaused(Video[] videos, string state, string partialFileName)
        {
            if (ExportVideoPaused == null) { return; }

            ExportVideoPaused(videos, state, partialFileName);
        }

        public delegate void ExportVideoFileSplitHandler(Video video, string filename, int seqNo);
        public event ExportVideoFileSplitHandler ExportVideoFileSplit;

        /// <summary>
        /// Reports each new file of a split export together with its sequence number.
        /// </summary>
        protected void FireExportVideoFileSplit(Video video, string filename, int seqNo)
        {
            if (ExportVideoFileSplit == null) { return; }
            ExportVideoFileSplit(video, filename, seqNo);
        }

        public delegate void CameraImageHandler(Camera camera, Image image, DateTime timestamp);
        public event CameraImageHandler ExportSnapshotImageFromDeviceCompleted;

        protected void FireExportSnapshotImageFromDeviceCompleted(Camera camera, Image image, DateTime timestamp)
        {
            if (ExportSnapshotImageFromDeviceCompleted == null) { return; }
            ExportSnapshotImageFromDeviceCompleted(camera, image, timestamp);
        }

        public delegate void VideoImageHandler(Video video, Image image, DateTime timestamp);
        public event VideoImageHandler ExportSnapshotRetrieved;

        protected void FireExportSnapshotRetrieved(Video video, Image image, DateTime timestamp)
        {
            if (ExportSnapshotRetrieved == null) { return; }
            ExportSnapshotRetrieved(video, image, timestamp);
        }

        public delegate void DeviceImageHandler(string deviceTitle, Image image, DateTime timestamp, int cameraNumber);
        public event DeviceImageHandler ExportSnapshotImageFromFileCompleted;

        protected void FireExportSnapshotImageFromFileCompleted(string deviceTitle, Image image, DateTime timestamp, int cameraNumber)
        {
            if (ExportSnapshotImageFromFileCompleted == null) { return; }
            ExportSnapshotImageFromFileCompleted(deviceTitle, image, timestamp, cameraNumber);
        }

        public delegate void DiagnosticsHandler(Device device, DeviceDiagnostics diagnostics);
        public event DiagnosticsHandler DiagnosticsRetrieved;

        protected void FireDiagnosticsRetrieved(Device device, DeviceDiagnostics diagnostics)
        {
            if (DiagnosticsRetrieved == null) { return; }
            DiagnosticsRetrieved(device, diagnostics);
        }

        public delegate void DeviceHandler(Device device);
        
        public event DeviceHandler ConfigurationDeviceRetrieved;

        protected void FireConfigurationDeviceRetrieved(Device device)
        {
            if (ConfigurationDeviceRetrieved == null) { return; }
            ConfigurationDeviceRetrieved(device);
        }

        public delegate void EncoderHandler(Encoder encoder);
        public event EncoderHandler ConfigurationEncoderRetrieved;

        protected void FireConfigurationEncoderRetrieved(Encoder encoder)
        {
            if (ConfigurationEncoderRetrieved == null) { return; }
            ConfigurationEncoderRetrieved(encoder);
        }

        public delegate void DeviceStringHandler(Device device, string text);
        public event DeviceStringHandler ConfigurationDeviceFileUploaded;

        /// <summary>
        /// Raised by ConfigurationDeviceFileUpload only after the reboot call returns; the null
        /// check has the same effect as the early returns elsewhere.
        /// </summary>
        protected void FireConfigurationDeviceFileUploaded(Device device, string filename)
        {
            if (ConfigurationDeviceFileUploaded != null)
            {
                ConfigurationDeviceFileUploaded(device, filename);
            }
        }

        public event DeviceStringHandler ConfigurationDeviceFileDownloaded;

        /// <summary>
        /// Raised by ConfigurationDeviceFileDownload after the file is closed.
        /// </summary>
        protected void FireConfigurationDeviceFileDownloaded(Device device, string filename)
        {
            if (ConfigurationDeviceFileDownloaded != null)
            {
                ConfigurationDeviceFileDownloaded(device, filename);
            }
        }
        public event DeviceHandler ConfigurationDeviceBulkRetrieved;

        protected void FireConfigurationDeviceBulkRetrieved(Device device)
        {
            if (ConfigurationDeviceBulkRetrieved == null) { return; }
            ConfigurationDeviceBulkRetrieved(device);
        }

        public event DeviceHandler ConfigurationDeviceChanging;

        /// <summary>
        /// Raised by ConfigurationDeviceFileUpload before it reads the file.
        /// </summary>
        protected void FireConfigurationDeviceChanging(Device device)
        {
            if (ConfigurationDeviceChanging == null) { return; }
            ConfigurationDeviceChanging(device);
        }

        public event DeviceHandler ConfigurationDeviceChanged;

        protected void FireConfigurationDeviceChanged(Device device)
        {
            if (ConfigurationDeviceChanged == null) { return; }
            ConfigurationDeviceChanged(device);
        }

        public delegate void CameraHandler(Camera camera);
        public event CameraHandler ConfigurationCameraRetrieved;

        protected void FireConfigurationCameraRetrieved(Camera camera)
        {
            if (ConfigurationCameraRetrieved == null) { return; }
            ConfigurationCameraRetrieved(camera);
        }
        public event CameraHandler ConfigurationCameraChanging;

        protected void FireConfigurationCameraChanging(Camera camera)
        {
            if (ConfigurationCameraChanging == null) { return; }
            ConfigurationCameraChanging(camera);
        }

        public event CameraHandler ConfigurationCameraChanged;

        protected void FireConfigurationCameraChanged(Camera camera)
        {
            if (ConfigurationCameraChanged == null) { return; }
            ConfigurationCameraChanged(camera);
        }

        public delegate void FirmwareUploadingHandler(Device device, int progressPercent);
        public event FirmwareUploadingHandler FirmwareUploading;

        protected void FireFirmwareUploading(Device device, int progressPercent)
        {
            if (FirmwareUploading == null) { return; }
            FirmwareUploading(device, progressPercent);
        }

        public delegate void FirmwareUploadedHandler(Device device, string firmwareFilepath);
        public event FirmwareUploadedHandler FirmwareUploaded;

        protected void FireFirmwareUploaded(Device device, string firmwareFilepath)
        {
            if (FirmwareUploaded == null) { return; }
            FirmwareUploaded(device, firmwareFilepath);
        }

        public delegate void SearchResultsHandler(Device device, List<SearchResult> results);
        public event SearchResultsHandler SearchResultsRetrieved;

        protected void FireSearchResultsRetrieved(Device device, List<SearchResult> results)
        {
            if (SearchResultsRetrieved == null) { return; }
            SearchResultsRetrieved(device, results);
        }

        public delegate void CameraAnalysisHandler (Camera camera, List <SearchResult> results);
        public event CameraAnalysisHandler CameraAnalysisRetrieved;

        /// <summary>
        /// Despite its name, this raises CameraAnalysisRetrieved.
        /// </summary>
        protected void FireSearchResultsCameraRetrieved (Camera camera, List <SearchResult> results)
        {
            if (CameraAnalysisRetrieved == null) { return; }
            CameraAnalysisRetrieved (camera, results);
        }

        public delegate void DeviceProgressHandler(Device device, int percentComplete);
        public event DeviceProgressHandler SearchProgress;

        protected void FireSearchProgress(Device device, int percentComplete)
        {
            if (SearchProgress == null) { return; }
            SearchProgress(device, percentComplete);
        }

        public delegate void SearchAbortedHandler(Device device, SearchRequest searchRequest);
        public event SearchAbortedHandler SearchAborted;

        protected void FireSearchAborted(Device device, SearchRequest searchRequest)
        {
            if (SearchAborted == null) { return; }
            SearchAborted(device, searchRequest);
        }

        public delegate void VideoTimeHandler(Video video, DateTime time);
        public event VideoTimeHandler VideoTimeChanged;

        protected void FireVideoTimeChanged(Video video, DateTime time)
        {
            if (VideoTimeChanged == null) { return; }
            VideoTimeChanged(video, time);
        }

        public event DeviceStringHandler LogInfo;

        /// <summary>
        /// Passes this.Device as the sender, so subscribers always get the driver's own device.
        /// </summary>
        public void FireLogInfo(string text)
        {
            if (LogInfo == null) { return; }
            LogInfo(this.Device, text);
        }

        public event DeviceStringHandler LogWarning;

        public void FireLogWarning(string text)
        {
            // TestConnectionSync reports connection failures through this.
            if (LogWarning != null) { LogWarning(this.Device, text); }
        }

        public delegate void DeviceExceptionHandler(Device device, Exception ex);
        public event DeviceExceptionHandler Exception;
        /// <summary>
        /// WriteVideoFileFooter reports an export path with no matching files through this instead
        /// of throwing.
        /// </summary>
        public void FireException(Exception ex)
        {
            if (Exception == null) { return; }
            Exception(this.Device, ex);
        }

        public delegate void NotificationHandler(Notification notification);
        public event NotificationHandler NotificationReceived;

        protected void FireNotificationReceived(Notification notification)
        {
            if (NotificationReceived == null) { return; }
            NotificationReceived(notification);
        }

        public delegate void DiskAnalysisResultsHandler(Device device, List<SearchResult> results);
        public event DiskAnalysisResultsHandler DiskAnalysisRetrieved;

        protected void FireDiskAnalysisRetrieved(Device device, List<SearchResult> results)
        {
            if (DiskAnalysisRetrieved == null) { return; }
            DiskAnalysisRetrieved(device, results);
        }

        public delegate void DiskAnalysisAbortedHandler(Device device);
        public event DiskAnalysisAbortedHandler DiskAnalysisAborted;

        protected void FireDiskAnalysisAborted(Device device)
        {
            if (DiskAnalysisAborted == null) { return; }
            DiskAnalysisAborted(device);
        }

        public delegate void PosTextHandler(Video video, string text);
        public event PosTextHandler PosTextChanged;

        protected void FirePosTextChanged(Video video, string text)
        {
            if (PosTextChanged == null) { return; }
            PosTextChanged(video, text);
        }

        public delegate void VideoIndicatorHandler(Video video, VideoIndicator indicator);
        public event VideoIndicatorHandler VideoIndicatorChanged;

        protected void FireVideoIndicatorChanged(Video video, VideoIndicator indicator)
        {
            if (VideoIndicatorChanged == null) { return; }
            VideoIndicatorChanged(video, indicator);
        }

        //Middle layer connection management
        public delegate void DeviceConnectingHandler(Device device, ConnectionType connectionType, CancelEventArgs e);
        public event DeviceConnectingHandler DeviceConnecting;
        /// <summary>
        /// Handlers get the caller's CancelEventArgs, so a Cancel they set is visible to the caller
        /// once this returns; with no subscribers the args are left untouched.
        /// </summary>
        protected void FireDeviceConnecting(Device device, ConnectionType connectionType, CancelEventArgs e)
        {
            if (DeviceConnecting == null)
            { return; }

            DeviceConnecting(device, connectionType, e);
        }

        public delegate void DeviceConnectedHandler(Device device, ConnectionType connectionType);
        public event DeviceConnectedHandler DeviceConnected;
        protected void FireDeviceConnected(Device device, ConnectionType connectionType)
        {
            if (DeviceConnected == null)
            { return; }

            DeviceConnected(device, connectionType);
        }

        public delegate void DeviceDisconnectedHandler(DeviceDriver driver, ConnectionType connectionType);
        public event DeviceDisconnectedHandler DeviceDisconnected;
        protected void FireDeviceDisconnected(DeviceDriver driver, ConnectionType connectionType)
        {
            if (DeviceDisconnected == null) { return; }
            DeviceDisconnected(driver, connectionType);
        }

        public delegate void VideoOpeningHandler(Video video, ConnectionType connectionType, CancelEventArgs e);
        public event VideoOpeningHandler VideoOpening;
        /// <summary>
        /// Same cancel pattern as DeviceConnecting, applied to opening a video.
        /// </summary>
        protected void FireVideoOpening(Video video, ConnectionType connectionType, CancelEventArgs e)
        {
            if (VideoOpening == null)
            { return; }
            VideoOpening(video, connectionType, e);
        }

        public delegate void VideoOpenedHandler(Video video, ConnectionType connectionType);
        public event VideoOpenedHandler VideoOpened;
        protected void FireVideoOpened(Video video, ConnectionType connectionType)
        {
            if (VideoOpened == null)
            { return; }
            VideoOpened(video, connectionType);
        }

        public delegate void VideoClosedHandler(Video Video, ConnectionType connectionType);
        public event VideoClosedHandler VideoClosed;
        protected void FireVideoClosed(Video video, ConnectionType connectionType)
        {
            if (VideoClosed == null)
            { return; }
            VideoClosed(video, connectionType);
        }

        public delegate void StreamPacketReceivedHandler(Video video, StreamPacketData data);
        public event StreamPacketReceivedHandler StreamPacketReceived;
        protected void FireStreamPacketReceived(Video video, StreamPacketData data)
        {
            if (StreamPacketReceived == null)
            { return; }
            StreamPacketReceived(video, data);
        }

        public delegate void StreamVideoReceivedHandler(Video video, StreamVideoData data);
        public event StreamVideoReceivedHandler StreamVideoReceived;
        protected void FireStreamVideoReceived(Video video, StreamVideoData data)
        {
            if (StreamVideoReceived == null)
            { return; }
            StreamVideoReceived(video, data);
        }

        public delegate void StreamAudioReceivedHandler(Video video, StreamAudioData data);
        public event StreamAudioReceivedHandler StreamAudioReceived;
        protected void FireStreamAudioReceived(Video video, StreamAudioData data)
        {
            if (StreamAudioReceived == null)
            { return; }
            StreamAudioReceived(video, data);
        }

        public delegate void StreamMetadataReceivedHandler(Video video, StreamMetadata data);
        public event StreamMetadataReceivedHandler StreamMetadataReceived;
        protected void FireStreamMetadataReceived(Video video, StreamMetadata data)
        {
            if (StreamMetadataReceived == null)
            { return; }
            StreamMetadataReceived(video, data);
        }

        public delegate void DevicesPresentHandler(Device device, List<Device> devicesPresent);
        public event DevicesPresentHandler DevicesPresentDetected;
        /// <summary>
        /// Raises DevicesPresentDetected; the helper and event names differ.
        /// </summary>
        protected void FireDevicesPresentChanged(Device device, List<Device> newDevicesPresent)
        {
            if (DevicesPresentDetected == null) { return; }
            DevicesPresentDetected(device, newDevicesPresent);
        }

        public delegate void DevicesNotPresentHandler(List<Device> devicesNotPresent);
        public event DevicesNotPresentHandler DevicesPresentNotDetected;
        /// <summary>
        /// Raises DevicesPresentNotDetected with the devices no longer seen.
        /// </summary>
        protected void FireDevicesPresentNotDetectedChanged(List<Device> devicesNotPresent)
        {
            if (DevicesPresentNotDetected == null) { return; }
            DevicesPresentNotDetected(devicesNotPresent);
        }

        public event DeviceHandler GpsDataReceived;
        /// <summary>
        /// Overloaded by argument type: a Device raises GpsDataReceived, and the Camera overload
        /// below raises GpsCameraDataReceived.
        /// </summary>
        protected void FireGpsDataReceived(Device device)
        {
            if (GpsDataReceived == null) { return; }
            GpsDataReceived(device);
        }

        public event CameraHandler GpsCameraDataReceived;
        protected void FireGpsDataReceived(Camera camera)
        {
            if (GpsCameraDataReceived == null) { return; }
            GpsCameraDataReceived(camera);
        }

        public event CameraHandler WaterMarkCameraDataReceived;
        protected void FireWaterMarkCameraDataReceived(Camera camera)
        {
            if (WaterMarkCameraDataReceived == null) { return; }
            WaterMarkCameraDataReceived(camera);
        }

        public event DeviceHandler WaterMarkDataReceived;
        protected void FireWaterMarkDataReceived(Device device)
        {
            if (WaterMarkDataReceived == null) { return; }

            WaterMarkDataReceived(device);
        }

        public delegate void DeviceJ1939DataHandler(Device device, J1939 j1939Data);
        public event DeviceJ1939DataHandler J1939DataReceived;
        /// <summary>
        /// Overloaded by argument type: a Device raises J1939DataReceived, and the Camera overload
        /// below raises J1939CameraDataReceived.
        /// </summary>
        protected void FireJ1939DataReceived(Device device, J1939 j1939Data)
        {
            if (J1939DataReceived == null) { return; }
            J1939DataReceived(device, j1939Data);
        }

        public delegate void CameraJ1939DataHandler(Camera camera, J1939 j1939Data);
        public event CameraJ1939DataHandler J1939CameraDataReceived;
        protected void FireJ1939DataReceived(Camera camera, J1939 j1939Data)
        {
            if (J1939CameraDataReceived == null) { return; }
            J1939CameraDataReceived(camera, j1939Data);
        }

        public delegate void VideoProtectionHandler(Camera camera, DateTime startTime, DateTime endTime, bool isProtected);
        public event VideoProtectionHandler VideoProtectionStateChanged;
        protected void FireVideoProtectionStateChanged(Camera camera, DateTime startTime, DateTime endTime, bool isProtected)
        {
            if (VideoProtectionStateChanged == null) { return; }
            VideoProtectionStateChanged(
                camera, startTime, endTime, isProtected);
        }

        public delegate void VideosProtectionHandler(List<Camera> cameras, DateTime startTime, DateTime endTime, bool isProtected);
        public event VideosProtectionHandler VideoProtectAborted;
        protected void FireVideoProtectAborted(List<Camera> cameras, DateTime startTime, DateTime endTime, bool isProtected)
        {
            if (VideoProtectAborted == null) { return; }
            VideoProtectAborted(
                cameras, startTime, endTime, isProtected);
        }

        public event VideosProtectionHandler VideoProtectCompleted;
        /// <summary>
        /// Raises VideoProtectCompleted; the helper name differs from the event's.
        /// </summary>
        protected void FireVideoProtectionCompleted(List<Camera> cameras, DateTime startTime, DateTime endTime, bool isProtected)
        {
            if (VideoProtectCompleted == null) { return; }
            VideoProtectCompleted(
                cameras, startTime, endTime, isProtected);
        }

        public event DeviceHandler ProvisionDeviceRetrieved;
        protected void FireProvisionDeviceRetrieved(Device device)
        {
            // Copies the delegate to a local first, so the null check and the call use the same
            // invocation list even if a handler is removed in between.
            var handler = ProvisionDeviceRetrieved;
            if (handler == null)
            { return; }
            handler(device);
        }

        public event DeviceHandler ProvisionDeviceChanging;
        /// <summary>
        /// Raises ProvisionDeviceChanging, using the same local-copy pattern.
        /// </summary>
        protected void FireProvisionnDeviceChanging(Device device)
        {
            var handler = ProvisionDeviceChanging;
            if (handler == null)
            { return; }

            handler(device);
        }

        public event DeviceHandler ProvisionDeviceChanged;
        /// <summary>
        /// Raises ProvisionDeviceChanged, using the same local-copy pattern.
        /// </summary>
        protected void FireProvisionDeviceChanged(Device device)
        {
            var handler = ProvisionDeviceChanged;
            if (handler == null)
            { return; }
            handler(device);
        }

        #endregion Event Methods
    }
}
