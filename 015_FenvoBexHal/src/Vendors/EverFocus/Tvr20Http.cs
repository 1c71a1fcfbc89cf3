using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class Tvr20Http
    {
        private Device _device;
        /// <summary>
        /// Assigning a new Device changes the address and port used to build later URLs, but not
        /// the credentials: the resolver copied the user name and password once, in the
        /// constructor.
        /// </summary>
        public Device Device { get { return _device; } set { _device = value; } }
        /// <summary>
        /// Scratch document for outgoing bodies; each Save method replaces its InnerXml entirely,
        /// so it only holds the body of the most recent post.
        /// </summary>
        XmlDocument _xmlDoc = new XmlDocument();

        /// <summary>
        /// Shared by every GET in LoadFromDevice so each request carries the device credentials set
        /// in the constructor.
        /// </summary>
        private XmlUrlResolver _configXmlUrlResolver = new XmlUrlResolver();
        /// <summary>
        /// Raw documents as last fetched, one per device file; each Load overwrites its document,
        /// and the disk document can additionally be rewritten in place by AddDisksNodeInDiskXml.
        /// </summary>
        private XmlDocument _dvrInfoXmlDocument = new XmlDocument();
        private XmlDocument _infoXmlDocument = new XmlDocument();
        private XmlDocument _systemXmlDocument = new XmlDocument();
        private XmlDocument _networkXmlDocument = new XmlDocument();
        private XmlDocument _cameraXmlDocument = new XmlDocument();
        private XmlDocument _alarmXmlDocument = new XmlDocument();
        private XmlDocument _eventXmlDocument = new XmlDocument();
        private XmlDocument _scheduleXmlDocument = new XmlDocument();
        private XmlDocument _holidayXmlDocument = new XmlDocument();
        private XmlDocument _motionXmlDocument = new XmlDocument();
        private XmlDocument _diskXmlDocument = new XmlDocument();
        private XmlDocument _searchResultDocument = new XmlDocument();
        private XmlDocument _currentTimeXmlDocument = new XmlDocument();

        /// <summary>
        /// Typed views of the device files; they start as empty instances so they are non-null
        /// before any load, are replaced as whole objects by each load, and are what the Save
        /// methods serialize.
        /// </summary>
        public DvrInfoDeserializedFromXml DvrInfoDeserializedFromXml = new DvrInfoDeserializedFromXml();
        public InfoDeserializedFromXml InfoDeserializedFromXml = new InfoDeserializedFromXml();
        public SystemDeserializedFromXml SystemDeserializedFromXml = new SystemDeserializedFromXml();
        public NetworkDeserializedFromXml NetworkDeserializedFromXml = new NetworkDeserializedFromXml();
        public CameraDeserializedFromXml CameraDeserializedFromXml = new CameraDeserializedFromXml();
        public AlarmDeserializedFromXml AlarmDeserializedFromXml = new AlarmDeserializedFromXml();
        public EventDeserializedFromXml EventDeserializedFromXml = new EventDeserializedFromXml();
        public ScheduleDeserializedFromXml ScheduleDeserializedFromXml = new ScheduleDeserializedFromXml();
        public HolidayDeserializedFromXml HolidayDeserializedFromXml = new HolidayDeserializedFromXml();
        public MotionDeserializedFromXml MotionDeserializedFromXml = new MotionDeserializedFromXml();
        public DiskDeserializedFromXml DiskDeserializedFromXml = new DiskDeserializedFromXml();
        public SearchResultDeserializedFromXml SearchResultDeserializedFromXml;
        /// <summary>
        /// Device is assigned first because the next line reads its UserName and Password through
        /// the _device field; a null device fails there with a NullReferenceException.
        /// </summary>
        public Tvr20Http(Device device)
        {
            this.Device = device;
            this._configXmlUrlResolver.Credentials = new NetworkCredential(this._device.UserName, this._device.Password);

            // With no resolver, loading these documents or assigning their InnerXml does not fetch
            // external resources they reference.
            _dvrInfoXmlDocument.XmlResolver = null;
            _infoXmlDocument.XmlResolver = null;
            _systemXmlDocument.XmlResolver = null;
            _networkXmlDocument.XmlResolver = null;
            _cameraXmlDocument.XmlResolver = null;
            _alarmXmlDocument.XmlResolver = null;
            _eventXmlDocument.XmlResolver = null;
            _scheduleXmlDocument.XmlResolver = null;
            _holidayXmlDocument.XmlResolver = null;
            _motionXmlDocument.XmlResolver = null;
            _diskXmlDocument.XmlResolver = null;
            _searchResultDocument.XmlResolver = null;
            _currentTimeXmlDocument.XmlResolver = null;
            _xmlDoc.XmlResolver = null;
        }

        /// <summary>
        /// GetEntity on an http URI performs a web request using the resolver's credentials and
        /// returns the response stream, which is parsed into the given document; Load discards
        /// whatever the document held before. Network failures surface as WebException and
        /// malformed XML as XmlException, both reaching the caller, and the using blocks close the
        /// stream and reader on either path.
        /// </summary>
        private void LoadFromDevice(XmlDocument document, string url)
        {
            using (Stream stream = (Stream)_configXmlUrlResolver.GetEntity(new Uri(url), null, typeof(Stream)))
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Inline DTDs in the device response are accepted, and because the reader's
                // resolver is null nothing they point to outside the response is downloaded.
                readerSettings.DtdProcessing = DtdProcessing.Parse;
                readerSettings.XmlResolver = null;
                // The URL is passed as the reader's base URI, which becomes the document's BaseURI
                // and the source named in parse errors.
                using (XmlReader reader = XmlReader.Create(stream, readerSettings, url))
                {
                    document.Load(reader);
                }
            }
        }

        /// <summary>
        /// Every file is fetched before any is deserialized, so if a request or parse fails the
        /// typed objects keep their previous values, although some cached documents may already
        /// have been overwritten.
        /// </summary>
        public void LoadDeviceConfiguration()
        {
            //All config
            this.LoadFromDevice(_dvrInfoXmlDocument, String.Format("http://{0}:{1}/DvrInfo.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_infoXmlDocument, String.Format("http://{0}:{1}/Info.xml", this.Device.Address, this.Device.Port));
            
            this.LoadFromDevice(_systemXmlDocument, String.Format("http://{0}:{1}/System.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_networkXmlDocument, String.Format("http://{0}:{1}/Network.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_cameraXmlDocument, String.Format("http://{0}:{1}/Camera.xml", this.Device.Address, this.Device.Port));

            this.LoadFromDevice(_alarmXmlDocument, String.Format("http://{0}:{1}/Alarm.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_eventXmlDocument, String.Format("http://{0}:{1}/Event.xml", this.Device.Address, this.Device.Port));
            // The device names differ from the field names here (ScheduleExp.xml and
            // Holidays.xml); the matching Save methods post back to these same names.
            this.LoadFromDevice(_scheduleXmlDocument, String.Format("http://{0}:{1}/ScheduleExp.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_holidayXmlDocument, String.Format("http://{0}:{1}/Holidays.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_motionXmlDocument, String.Format("http://{0}:{1}/Motion.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_diskXmlDocument, String.Format("http://{0}:{1}/Disk.xml", this.Device.Address, this.Device.Port));

            // XmlSerializer throws InvalidOperationException when the root element does not match
            // the requested type, so a wrong or error response fails here rather than producing
            // null through the cast.
            this.DvrInfoDeserializedFromXml = this.DeserializeXmlData(_dvrInfoXmlDocument.InnerXml, typeof(DvrInfoDeserializedFromXml)) as DvrInfoDeserializedFromXml;
            this.InfoDeserializedFromXml = this.DeserializeXmlData(_infoXmlDocument.InnerXml, typeof(InfoDeserializedFromXml)) as InfoDeserializedFromXml;
            
            this.SystemDeserializedFromXml = this.DeserializeXmlData(_systemXmlDocument.InnerXml, typeof(SystemDeserializedFromXml)) as SystemDeserializedFromXml;
            this.NetworkDeserializedFromXml = this.DeserializeXmlData(_networkXmlDocument.InnerXml, typeof(NetworkDeserializedFromXml)) as NetworkDeserializedFromXml;
            this.CameraDeserializedFromXml = this.DeserializeXmlData(_cameraXmlDocument.InnerXml, typeof(CameraDeserializedFromXml)) as CameraDeserializedFromXml;
            this.AlarmDeserializedFromXml = this.DeserializeXmlData(_alarmXmlDocument.InnerXml, typeof(AlarmDeserializedFromXml)) as AlarmDeserializedFromXml;
            this.EventDeserializedFromXml = this.DeserializeXmlData(_eventXmlDocument.InnerXml, typeof(EventDeserializedFromXml)) as EventDeserializedFromXml;
            this.ScheduleDeserializedFromXml = this.DeserializeXmlData(_scheduleXmlDocument.InnerXml, typeof(ScheduleDeserializedFromXml)) as ScheduleDeserializedFromXml;
            this.HolidayDeserializedFromXml = this.DeserializeXmlData(_holidayXmlDocument.InnerXml, typeof(HolidayDeserializedFromXml)) as HolidayDeserializedFromXml;
            this.MotionDeserializedFromXml = this.DeserializeXmlData(_motionXmlDocument.InnerXml, typeof(MotionDeserializedFromXml)) as MotionDeserializedFromXml;
        }

        /// <summary>
        /// Refreshes only the network object, for example after a change of address or port.
        /// </summary>
        public void LoadNetworkConfiguration()
        {
            this.LoadFromDevice(_networkXmlDocument, String.Format("http://{0}:{1}/Network.xml", this.Device.Address, this.Device.Port));
            this.NetworkDeserializedFromXml = this.DeserializeXmlData(_networkXmlDocument.InnerXml, typeof(NetworkDeserializedFromXml)) as NetworkDeserializedFromXml;
        }

        /// <summary>
        /// Refreshes the camera, motion and info objects. Because each object is replaced, lists
        /// filled earlier by the Populate methods belong to the old instances, so those methods
        /// must be run again afterwards.
        /// </summary>
        public void LoadCameraConfiguration(int numberOfVideoChannels)
        {
            this.LoadFromDevice(_cameraXmlDocument, String.Format("http://{0}:{1}/Camera.xml", this.Device.Address, this.Device.Port));
            this.LoadFromDevice(_motionXmlDocument, String.Format("http://{0}:{1}/Motion.xml", this.Device.Address, this.Device.Port));
            this.CameraDeserializedFromXml = this.DeserializeXmlData(_cameraXmlDocument.InnerXml, typeof(CameraDeserializedFromXml)) as CameraDeserializedFromXml;
            this.MotionDeserializedFromXml = this.DeserializeXmlData(_motionXmlDocument.InnerXml, typeof(MotionDeserializedFromXml)) as MotionDeserializedFromXml;
            this.LoadFromDevice(_infoXmlDocument, String.Format("http://{0}:{1}/Info.xml", this.Device.Address, this.Device.Port));
            this.InfoDeserializedFromXml = this.DeserializeXmlData(_infoXmlDocument.InnerXml, typeof(InfoDeserializedFromXml)) as InfoDeserializedFromXml;
        }

        /// <summary>
        /// Appends the numbered motion properties to MotionForCameras without clearing it first, so
        /// calling this twice on the same object adds every entry again. With 4 channels the list
        /// receives 4 entries; with any other value up to 8 it receives 8; above 8 it receives 16.
        /// </summary>
        public void PopulateMotionList(int numberOfVideoChannels)
        {
            //Add Motions to list
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera1);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera2);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera3);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera4);

            //Check if only four video channels
            if (numberOfVideoChannels == 4)
                return;
            
            // Only exactly 4 stops early, so values such as 2 or 6 continue here and end at 8
            // entries.
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera5);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera6);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera7);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera8);

            //Check if only eight video channels
            if (numberOfVideoChannels <= 8)
                return;
            
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera9);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera10);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera11);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera12);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera13);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera14);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera15);
            this.MotionDeserializedFromXml.MotionForCameras.Add(this.MotionDeserializedFromXml.MotionForCamera16);
        }

        /// <summary>
        /// Appends Camera1 to Camera16 to Cameras in groups of 4, 4 and 8, stopping at the first
        /// threshold the channel count does not exceed. For example, 6 channels gives 8 entries, 12
        /// gives 16, and 0 or a negative value still gives 4. The list is not cleared, and
        /// RemoveExcessCameraNodes later reads its Count to decide which properties to blank.
        /// </summary>
        public void PopulateCamerasList(int numberOfVideoChannels)
        {
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera1);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera2);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera3);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera4);

            if (numberOfVideoChannels <= 4)
                return;

            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera5);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera6);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera7);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera8);


            if (numberOfVideoChannels <= 8)
                return;

            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera9);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera10);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera11);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera12);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera13);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera14);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera15);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.Camera16);
        }

        /// <summary>
        /// Same grouping as PopulateCamerasList, applied to Alarm1 through Alarm16: 3 alarms give 4
        /// entries, 5 give 8, and 9 or more give 16. Alarms.Count is later read by
        /// RemoveExcessAlarmNodes.
        /// </summary>
        public void PopulateAlarmsList(int numberOfAlarms)
        {
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm1);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm2);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm3);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm4);

            if (numberOfAlarms <= 4)
                return;

            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm5);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm6);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm7);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm8);

            if (numberOfAlarms <= 8)
                return;

            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm9);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm10);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm11);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm12);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm13);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm14);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm15);
            this.AlarmDeserializedFromXml.Alarms.Add(this.AlarmDeserializedFromXml.Alarm16);
        }

        /// <summary>
        /// Fetches and deserializes only DvrInfo.xml.
        /// </summary>
        public void LoadSystemSettingsConfiguration()
        {
            this.LoadFromDevice(_dvrInfoXmlDocument, String.Format("http://{0}:{1}/DvrInfo.xml", this.Device.Address, this.Device.Port));
            this.DvrInfoDeserializedFromXml = this.DeserializeXmlData(_dvrInfoXmlDocument.InnerXml, typeof(DvrInfoDeserializedFromXml)) as DvrInfoDeserializedFromXml;

        }

        /// <summary>
        /// Unlike LoadDeviceConfiguration, each fetch is followed immediately by its
        /// deserialization, so a failure partway through leaves the objects that came before it
        /// already refreshed.
        /// </summary>
        public void LoadDeviceDiagnostics()
        {
            this.LoadFromDevice(_dvrInfoXmlDocument, String.Format("http://{0}:{1}/DvrInfo.xml", this.Device.Address, this.Device.Port));
            this.DvrInfoDeserializedFromXml = this.DeserializeXmlData(_dvrInfoXmlDocument.InnerXml, typeof(DvrInfoDeserializedFromXml)) as DvrInfoDeserializedFromXml;

            this.LoadFromDevice(_infoXmlDocument, String.Format("http://{0}:{1}/Info.xml", this.Device.Address, this.Device.Port));
            this.InfoDeserializedFromXml = this.DeserializeXmlData(_infoXmlDocument.InnerXml, typeof(InfoDeserializedFromXml)) as InfoDeserializedFromXml;

            this.LoadFromDevice(_systemXmlDocument, String.Format("http://{0}:{1}/System.xml", this.Device.Address, this.Device.Port));
            this.SystemDeserializedFromXml = this.DeserializeXmlData(_systemXmlDocument.InnerXml, typeof(SystemDeserializedFromXml)) as SystemDeserializedFromXml;

            this.LoadFromDevice(_diskXmlDocument, String.Format("http://{0}:{1}/Disk.xml", this.Device.Address, this.Device.Port));

            // This is a plain substring test on the whole markup, so "Disks" appearing anywhere,
            // even inside a text value, selects the direct path. Individual Disk elements alone do
            // not match.
            if (_diskXmlDocument.InnerXml.Contains("Disks"))
                this.DiskDeserializedFromXml = this.DeserializeXmlData(_diskXmlDocument.InnerXml, typeof(DiskDeserializedFromXml)) as DiskDeserializedFromXml;
            else
            {
                string xmlDeserializedDisks = string.Empty;
                // When the response has no Disks wrapper, a restructured copy is built so the
                // deserializer finds the disk entries grouped under Disks.
                xmlDeserializedDisks = this.AddDisksNodeInDiskXml(_diskXmlDocument);
                this.DiskDeserializedFromXml = this.DeserializeXmlData(xmlDeserializedDisks, typeof(DiskDeserializedFromXml)) as DiskDeserializedFromXml;
            }

            // Network is read last here.
            this.LoadFromDevice(_networkXmlDocument, String.Format("http://{0}:{1}/Network.xml", this.Device.Address, this.Device.Port));
            this.NetworkDeserializedFromXml = this.DeserializeXmlData(_networkXmlDocument.InnerXml, typeof(NetworkDeserializedFromXml)) as NetworkDeserializedFromXml;
            


        }

        /// <summary>
        /// Fetches DvrTime.xml on every call, with no caching, and returns the integer text of its
        /// cur_time element.
        /// </summary>
        public int GetCurrentTime()
        {
            this.LoadFromDevice(_currentTimeXmlDocument, String.Format("http://{0}:{1}/DvrTime.xml", this.Device.Address, this.Device.Port));
            // The path is evaluated from the document node, so the root element must be DVR_time.
            // A missing node causes a NullReferenceException on InnerText, non-numeric text throws
            // FormatException, and a value outside the Int32 range throws OverflowException.
            return Convert.ToInt32(_currentTimeXmlDocument.SelectSingleNode("DVR_time/cur_time").InnerText);
        }
        
        /// <summary>
        /// Converts the markup to UTF-8 bytes in a fresh MemoryStream and lets a new XmlSerializer
        /// for the requested type read it from position 0. The caller casts the returned object to
        /// the concrete type.
        /// </summary>
        public object DeserializeXmlData(string configurationDataInXml, Type typeOfConfigurationObject)
        {
            string xmlStripped = configurationDataInXml;
            XmlSerializer serializer = new XmlSerializer(typeOfConfigurationObject);
            MemoryStream mstream = new MemoryStream(StringToUtf8ByteArray(xmlStripped));
            XmlTextWriter writer = new XmlTextWriter(mstream, Encoding.UTF8);
            return serializer.Deserialize(mstream);
        }

        /// <summary>
        /// Builds a Disk_Info string containing the first Total_Rec_Start and first Total_Rec_End
        /// found at any depth, followed by every Disk element wrapped in Disks. For example, a root
        /// holding those two elements and two Disk elements yields
        /// &lt;Disk_Info&gt;&lt;Total_Rec_Start&gt;…&lt;/Total_Rec_Start&gt;&lt;Total_Rec_End&gt;…&lt;/Total_Rec_End&gt;&lt;Disks&gt;&lt;Disk&gt;…&lt;/Disk&gt;&lt;Disk&gt;…&lt;/Disk&gt;&lt;/Disks&gt;&lt;/Disk_Info&gt;.
        /// The parameter shadows the field of the same name.
        /// </summary>
        private string AddDisksNodeInDiskXml(XmlDocument _diskXmlDocument)
        {
            StringReader str = new StringReader(_diskXmlDocument.InnerXml);
            XmlNode node = _diskXmlDocument.DocumentElement;
            string textRepresentation = "<Disk_Info>";

            // If either total element is absent, SelectSingleNode returns null and reading
            // OuterXml throws a NullReferenceException.
            XmlNode totalRecStartNode = node.SelectSingleNode("descendant::Total_Rec_Start");
            textRepresentation += totalRecStartNode.OuterXml;

            XmlNode totalRecEndNode = node.SelectSingleNode("descendant::Total_Rec_End");
            textRepresentation += totalRecEndNode.OuterXml;

            // The descendant axis matches elements named exactly Disk at any depth; when there are
            // none, the result still contains an empty <Disks></Disks>.
            XmlNodeList disksNode = node.SelectNodes("descendant::Disk");
            textRepresentation += "<Disks>";
            foreach(XmlNode childNode in disksNode)
            {
                textRepresentation += childNode.OuterXml;
            }
            textRepresentation += "</Disks>";

            textRepresentation += "</Disk_Info>";
            // RemoveAll strips the root's attributes and children but keeps the root element
            // itself, so the new Disk_Info markup ends up nested inside the old root. The cached
            // document is changed by this, but the caller deserializes the returned string, not
            // the document.
            node.RemoveAll();
            node.InnerXml = textRepresentation;

            return textRepresentation;
        }

        private string Utf8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(characters);
        }

        private Byte[] StringToUtf8ByteArray(string xmlString)
        {
            // GetBytes emits no byte-order mark, so the stream starts directly with the markup.
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(xmlString);
        }


        /// <summary>
        /// The state object receives the camera and motion objects before RemoveExcessCameraNodes
        /// blanks any properties, and camera is posted before motion. The bool results of both
        /// posts are discarded, so only an exception from the driver stops this method.
        /// </summary>
        public void SaveCameraConfiguration(Tvr20StateDevice deviceState, Tvr20Driver tvr20Driver, int numberOfVideoChannels)
        {
            deviceState.SaveState(CameraDeserializedFromXml, MotionDeserializedFromXml);
            
            this.RemoveExcessCameraNodes();

            this.SaveDeviceConfigurationCamera(tvr20Driver);
            this.SaveDeviceConfigurationMotion(tvr20Driver);
        }//Camera config calls this method

        /// <summary>
        /// All SaveState calls happen before any post or any blanking of camera and alarm
        /// properties. The posts then run in a fixed order: system, camera, alarm, event, schedule,
        /// holiday, motion and network.
        /// </summary>
        public bool SaveDeviceConfiguration(Tvr20StateDevice deviceState, Tvr20Driver tvr20Driver)
        {
            deviceState.SaveState(NetworkDeserializedFromXml);
            deviceState.SaveState(SystemDeserializedFromXml);
            deviceState.SaveState(CameraDeserializedFromXml, MotionDeserializedFromXml);
            deviceState.SaveState(AlarmDeserializedFromXml);
            deviceState.SaveState(EventDeserializedFromXml);
            deviceState.SaveState(ScheduleDeserializedFromXml);
            deviceState.SaveState(HolidayDeserializedFromXml);

            //After everything else, otherwise errors out
            this.SaveDeviceConfigurationSystem(tvr20Driver);
            
            // Each Remove step runs immediately before its own post, and both depend on the
            // Populate lists having been filled, because they read the list counts.
            this.RemoveExcessCameraNodes();
            this.SaveDeviceConfigurationCamera(tvr20Driver);

            this.RemoveExcessAlarmNodes();
            this.SaveDeviceConfigurationAlarm(tvr20Driver);
            this.SaveDeviceConfigurationSystemEvent(tvr20Driver);
            this.SaveDeviceConfigurationSchedule(tvr20Driver);
            this.SaveDeviceConfigurationHoliday(tvr20Driver);
            this.SaveDeviceConfigurationMotion(tvr20Driver);

            //Always save network configuration last, otherwise the rest of the config calls error
            this.SaveDeviceConfigurationNetwork(tvr20Driver);

            // Returns true whatever the individual posts reported; failure reaches the caller only
            // as an exception.
            return true;
        }

        /// <summary>
        /// Chooses what to blank from Cameras.Count. A count of 4 or less clears Camera5 through
        /// Camera16, 5 to 8 clears Camera9 through Camera16, and more than 8 clears nothing. An
        /// unpopulated list has a count of 0, so everything above Camera4 is cleared. Nulled
        /// properties carry no settings into the body posted next.
        /// </summary>
        private void RemoveExcessCameraNodes()
        {
            if (this.CameraDeserializedFromXml.Cameras.Count <= 4)
            {
                this.CameraDeserializedFromXml.Camera5 = null;
                this.CameraDeserializedFromXml.Camera6 = null;
                this.CameraDeserializedFromXml.Camera7 = null;
                this.CameraDeserializedFromXml.Camera8 = null;
            }
            if (this.CameraDeserializedFromXml.Cameras.Count <= 8)
            {
                this.CameraDeserializedFromXml.Camera9 = null;
                this.CameraDeserializedFromXml.Camera10 = null;
                this.CameraDeserializedFromXml.Camera11 = null;
                this.CameraDeserializedFromXml.Camera12 = null;
                this.CameraDeserializedFromXml.Camera13 = null;
                this.CameraDeserializedFromXml.Camera14 = null;
                this.CameraDeserializedFromXml.Camera15 = null;
                this.CameraDeserializedFromXml.Camera16 = null;
            }
        }//DVR will be able to handle a 16camera xml if 4 or 8 camera dvr

         /// <summary>
         /// Same rule as RemoveExcessCameraNodes, applied to Alarms.Count and Alarm5 through
         /// Alarm16: 8 populated alarms leave Alarm1 to Alarm8 and clear the rest.
         /// </summary>
         private void RemoveExcessAlarmNodes()
         {
             if (this.AlarmDeserializedFromXml.Alarms.Count <= 4)
             {
                 this.AlarmDeserializedFromXml.Alarm5 = null;
                 this.AlarmDeserializedFromXml.Alarm6 = null;
                 this.AlarmDeserializedFromXml.Alarm7 = null;
                 this.AlarmDeserializedFromXml.Alarm8 = null;
             }
             if (this.AlarmDeserializedFromXml.Alarms.Count <= 8)
             {
                 this.AlarmDeserializedFromXml.Alarm9 = null;
                 this.AlarmDeserializedFromXml.Alarm10 = null;
                 this.AlarmDeserializedFromXml.Alarm11 = null;
                 this.AlarmDeserializedFromXml.Alarm12 = null;
                 this.AlarmDeserializedFromXml.Alarm13 = null;
                 this.AlarmDeserializedFromXml.Alarm14 = null;
                 this.AlarmDeserializedFromXml.Alarm15 = null;
                 this.AlarmDeserializedFromXml.Alarm16 = null;
             }
         }
          

        /// <summary>
        /// Serializes the network object and posts it to Network.xml. A reply of "0" returns true
        /// and any other reply returns false, while connection errors are handled specially because
        /// the post may move the device to a new address or port.
        /// </summary>
        private bool SaveDeviceConfigurationNetwork(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // The body is sent without an <?xml ...?> declaration line.
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();
            
            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(NetworkDeserializedFromXml));

            serializer.Serialize(writer2, this.NetworkDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            // XmlSerializer declares the xsi and xsd namespaces on the root element by default;
            // removing them leaves the body with only the element content.
            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");
            try
            {
                string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Network.xml");

                string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

                if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                    return true;
                else
                    return false;
            }
            catch (WebException webExc)
            {
                // A closed connection is ignored outright, and the method falls through to return
                // true.
                if (webExc.Status != WebExceptionStatus.ConnectionClosed)
                {
                    // For example, with the device reached on port 80 and a new Lan.HttpPort of
                    // 8080, the error is swallowed and true is returned; if HttpPort is still 80,
                    // the error is wrapped and rethrown. Exceptions other than WebException are
                    // not caught here.
                    if (this.Device.Port == this.NetworkDeserializedFromXml.Lan.HttpPort)
                    {
                        throw new Exception("Error sending network configuration data to device.", webExc);
                    }
                    //The device will close the connection if the crtle is using new network address
                    //Don't want to throw exception since it's not an error. Assume it goes through.
                }
            }

            // Reached only after a swallowed WebException, because a successful post returns from
            // inside the try block.
            return true;
        }

        /// <summary>
        /// Serializes the system object and posts it to System.xml using the same serialize, strip
        /// and post steps as the network save, but with no catch, so any WebException propagates to
        /// the caller.
        /// </summary>
        private bool SaveDeviceConfigurationSystem(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();
            
            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(SystemDeserializedFromXml));

            serializer.Serialize(writer2, this.SystemDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "System.xml");

            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Posts the camera object to Camera.xml. Properties nulled beforehand by
        /// RemoveExcessCameraNodes are left out of the body.
        /// </summary>
        private bool SaveDeviceConfigurationCamera(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();

            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(CameraDeserializedFromXml));

            serializer.Serialize(writer2, this.CameraDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Camera.xml");
            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Posts the alarm object to Alarm.xml, after RemoveExcessAlarmNodes has blanked the alarms
        /// beyond the populated count.
        /// </summary>
        private bool SaveDeviceConfigurationAlarm(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();

            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(AlarmDeserializedFromXml));

            serializer.Serialize(writer2, this.AlarmDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Alarm.xml");
            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Posts the event object to Event.xml.
        /// </summary>
        private bool SaveDeviceConfigurationSystemEvent(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();

            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(EventDeserializedFromXml));

            serializer.Serialize(writer2, this.EventDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Event.xml");
            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Posts the schedule object back to ScheduleExp.xml, the same file name it was loaded
        /// from.
        /// </summary>
        private bool SaveDeviceConfigurationSchedule(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();

            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(ScheduleDeserializedFromXml));

            serializer.Serialize(writer2, this.ScheduleDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "ScheduleExp.xml");
            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Posts the holiday object to Holidays.xml.
        /// </summary>
        private bool SaveDeviceConfigurationHoliday(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();

            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(HolidayDeserializedFromXml));

            serializer.Serialize(writer2, this.HolidayDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Holidays.xml");
            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Posts the motion object to Motion.xml. In both save sequences this post comes after the
        /// camera post.
        /// </summary>
        private bool SaveDeviceConfigurationMotion(Tvr20Driver tvr20Driver)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringWriter stringWriter = new StringWriter();

            var writer2 = XmlWriter.Create(stringWriter, settings);
            System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(MotionDeserializedFromXml));

            serializer.Serialize(writer2, this.MotionDeserializedFromXml);

            _xmlDoc.InnerXml = stringWriter.ToString();
            var bodyNode = _xmlDoc.DocumentElement;

            bodyNode.RemoveAttribute("xmlns:xsi");
            bodyNode.RemoveAttribute("xmlns:xsd");

            string destinationUrl = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Motion.xml");
            string posted = tvr20Driver.PostToDevice(destinationUrl, _xmlDoc.InnerXml);

            if (tvr20Driver.ParseResultValue(posted).Equals("0"))
                return true;
            else
                return false;
        }
    }
}
