/*
 * Reads and writes one networked recorder's settings over HTTP, using XML pages the device serves
 * at fixed paths under its address and port. Load methods GET pages, deserialize each into a
 * public settings object with XmlSerializer, and copy numbered channel, event or alarm-input
 * properties into list collections. Save methods let a UI state object write its values into the
 * matching settings object. They then serialize that object, strip the serializer's namespace
 * attributes from a shared scratch document and post it through the driver. Because the whole
 * object is posted back, the page it came from must be loaded first.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Net;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Holds the credentials, the device endpoint and one deserialized object per device page. Load
    /// methods replace some of those objects and save paths post some of them back, so state
    /// carries over between calls and one instance serves one device. The scratch document shared
    /// by every save helper means save paths must not run in parallel on the same instance.
    /// </summary>
    public class Mv3PlusHttpConfiguration
    {
        /// <summary>
        /// Device.Address and Device.Port form the host and port of every URL built here.
        /// SaveDeviceConfigurationNetwork rewrites Port after posting network settings, so every
        /// request made after that point goes to the new HTTP port.
        /// </summary>
        private Device _device;
        public Device Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// The username and password stay as empty strings until the constructor assigns the
        /// caller's values. They are kept so that GetXmlDocument can build a fresh
        /// NetworkCredential for each request and the constructor can give one to the scratch
        /// document's resolver.
        /// </summary>
        private string _username = string.Empty;
        private string _password = string.Empty;
        /// <summary>
        /// Scratch document reused by every save helper. The serialized settings text is loaded
        /// into it, the namespace attributes are removed from its root, and its InnerXml is the
        /// body that gets posted. Each helper overwrites its content, so the document holds only
        /// the most recent save.
        /// </summary>
        private XmlDocument _xmlDoc = new XmlDocument(); 
        /// <summary>
        /// Gets the device credentials in the constructor and is attached to the scratch document.
        /// Any external resource that document resolves is therefore requested with the same login
        /// that the HTTP reads use.
        /// </summary>
        private XmlUrlResolver _configXmlUrlResolver = new XmlUrlResolver();

        #region .Net objects created from, XML appliance is sending.

        /// <summary>
        /// Camera settings object.
        /// </summary>
        public CameraDeserializedFromXml CameraDeserializedFromXml = new CameraDeserializedFromXml();

        /// <summary>
        /// Camera General settings object.
        /// </summary>
        public GeneralDeserializedFromXml GeneralDeserializedFromXml = new GeneralDeserializedFromXml();

        /// <summary>
        /// Camera DVR level settings object.
        /// </summary>
        public Mv3PlusDvrInfoDeserializedFromXml Mv3PlusDvrInfoDeserializedFromXml = new Mv3PlusDvrInfoDeserializedFromXml();

        /// <summary>
        /// Device Event settings information       
        /// </summary>
        public EventDeserializedFromXml EventDeserializedFromXml = new EventDeserializedFromXml();

        /// <summary>
        /// Device Data Management settings information.
        /// </summary>
        public DataManagementDeserializedFromXml DataManagementDeserializedFromXml = new DataManagementDeserializedFromXml();

        /// <summary>
        /// Device current Date Time Settings.
        /// </summary>
        public DateTimeDeserializedFromXml DateTimeDeserializedFromXml = new DateTimeDeserializedFromXml();

        /// <summary>
        /// Device current Date Time Settings.
        /// </summary>
        public DvrTimeDeserializedFromXml DvrTimeDeserializedFromXml = new DvrTimeDeserializedFromXml();

        /// <summary>
        /// Device Disk info Settings.
        /// </summary>
        public DiskDeserializedFromXml DiskDeserializedFromXml = new DiskDeserializedFromXml(); 

        /// <summary>
        /// Device notification gsensor info settings.
        /// </summary>
        public NotificationGSensorDeserializedFromXml NotificationGSensorDeserializedFromXml = new NotificationGSensorDeserializedFromXml(); 

        /// <summary>
        /// Device audio info settings.
        /// </summary>
        public AudioDeserialzedFromXml AudioDeserialzedFromXml = new AudioDeserialzedFromXml();

        /// <summary>
        /// Device alarm input info settings.
        /// </summary>
        public AlarmInputDeserialzedFromXml AlarmInputDeserialzedFromXml = new AlarmInputDeserialzedFromXml();

        /// <summary>
        /// Device alarm accelerometer info settings.
        /// </summary>
        public AlarmAccelerometerDeserializedFromXml AlarmAccelerometerDeserializedFromXml = new AlarmAccelerometerDeserializedFromXml();

        /// <summary>
        /// Device osd camera cycle info settings.
        /// </summary>
        public OsdCameraCycleDeserializedFromXml OsdCameraCycleDeserializedFromXml = new OsdCameraCycleDeserializedFromXml();

        /// <summary>
        /// Device alarm output info settings.
        /// </summary>
        public AlarmOutputDeserialzedFromXml AlarmOutputDeserialzedFromXml = new AlarmOutputDeserialzedFromXml();

        /// <summary>
        /// Device notifications settings.
        /// </summary>
        public NotificationsDeserializedFromXml NotificationsDeserializedFromXml = new NotificationsDeserializedFromXml();

        /// <summary>
        /// Device system info settings.
        /// </summary>
        public SystemDeserializedFromXml SystemDeserializedFromXml = new SystemDeserializedFromXml();

        /// <summary>
        /// Device network info settings.
        /// </summary>
        public NetworkDeserializedFromXml NetworkDeserializedFromXml = new NetworkDeserializedFromXml();

        /// <summary>
        /// Device wireless info settings.
        /// </summary>
        public WirelessDeserializedFromXml WirelessDeserializedFromXml = new WirelessDeserializedFromXml();

        /// <summary>
        /// Device Health Info deserialized from Xml.
        /// </summary>
        public DeviceHealthDeserializedFromXml DeviceHealthDeserializedFromXml = new DeviceHealthDeserializedFromXml();

        /// <summary>
        /// Device info deserialized from Xml.
        /// </summary>
        public DeviceInfoDeserializedFromXml DeviceInfoDeserializedFromXml = new DeviceInfoDeserializedFromXml();

        /// <summary>
        /// Device erase info deserialized from Xml.
        /// </summary>
        public DeleteOutputDeserialzedFromXml DeleteOutputDeserialzedFromXml = new DeleteOutputDeserialzedFromXml();

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="device">The appliance to connect to.</param>
        /// <param name="username">Username to connect to the appliance.</param>
        /// <param name="password">Password to connect to the appliance.</param>
        public Mv3PlusHttpConfiguration(Device device, string username, string password)
		{
            // Device must be non-null before any Load or Save call, because every URL reads
            // Device.Address and Device.Port, and with a null device the first URL construction
            // throws.
            this.Device = device;
            this._username = username;
            this._password = password;
            // This credential object belongs only to the scratch document's resolver.
            // GetXmlDocument builds its own credential for each request, so assigning new values
            // to the private fields later would not reach this resolver.
            _configXmlUrlResolver.Credentials = new NetworkCredential(_username, _password);
            _xmlDoc.XmlResolver = _configXmlUrlResolver;
		}

        #endregion

        #region Public Methods

        /// <summary>
        /// This method returns the XML document from the specified URL.
        /// </summary>
        /// <param name="url">URL.</param>
        /// <returns>XML document</returns>
        public XmlDocument GetXmlDocument(string url)
        {
            // A fresh document per call keeps the pages from sharing nodes. Setting XmlResolver to
            // null stops the parser from fetching any DTD or external entity that the device
            // response refers to.
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            // The URL comes straight from the caller. A malformed one makes Create throw
            // UriFormatException before any network traffic happens.
            HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(url);
            // With PreAuthenticate set, the request sends the authorization header up front on
            // later requests to the same URI instead of waiting for a 401 challenge each time. The
            // credentials are the ones passed to the constructor.
            myReq.PreAuthenticate = true;
            myReq.Credentials = new NetworkCredential(_username, _password);
            myReq.Proxy = null;  // we don't want to spend any time trying to figure out what proxy browser is using, so set to null 

            // GetResponse throws WebException on connection failures and on error status codes
            // such as 401 or 404. Callers therefore see a failed read as an exception, never as an
            // empty document. Both using blocks close the response and the stream even if parsing
            // throws.
            using (HttpWebResponse resp = (HttpWebResponse)myReq.GetResponse())
            {
                using (Stream respStream = resp.GetResponseStream())
                {
                    //Add Time outs to prevent indefinite hung ups if any connection issue.
                    respStream.ReadTimeout = 10000;  //10 seconds timeout on read stream

                    // Load parses the whole stream at once, and malformed XML raises XmlException,
                    // which propagates to the caller. The 10-second ReadTimeout set above limits
                    // each read on the stream, not the total download time.
                    xDoc.Load(respStream);
                }
            }

            return xDoc;
        }

        /// <summary>
        /// Load alarm input settings.
        /// </summary>
        public void LoadAlarmInputs()
        {
            // Refreshes only the alarm-input page. A new object is deserialized and replaces the
            // field, and then its twelve numbered inputs are appended to AlarmInputs. Replacing
            // the field first means the list fills on the new instance rather than on one left
            // over from an earlier load.
            XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarms_input_info.xml", this.Device.Address, this.Device.Port));
            this.AlarmInputDeserialzedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmInputDeserialzedFromXml)) as AlarmInputDeserialzedFromXml;

            this.PopulateAlarmInputList();
        }

        /// <summary>
        /// Load device configurations.       
        /// </summary>
        public void LoadDeviceConfiguration(int numberOfVideoChannels)
        {
            // The block runs the fetches strictly in order. The first failing GET or
            // deserialization stops the rest, so the fields assigned before it already hold new
            // objects and those after it keep their previous ones. The catch rethrows a plain
            // Exception whose message is the original message behind a fixed prefix; the original
            // exception object is not attached.
            try
            {
                // GET /Camera_info.xml
                XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Camera_info.xml", this.Device.Address, this.Device.Port));
                // DeserializeXmlData returns object, and the as-cast succeeds because the
                // serializer was built for the same type. Each page is passed as xDoc.InnerXml,
                // which is the parsed document serialized again as a string.
                this.CameraDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(CameraDeserializedFromXml)) as CameraDeserializedFromXml;

                //GET /General.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/General.xml", this.Device.Address, this.Device.Port));
                this.GeneralDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(GeneralDeserializedFromXml)) as GeneralDeserializedFromXml;

                //GET /DvrInfo.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/DvrInfo.xml", this.Device.Address, this.Device.Port));
                // No method in this class posts the DVR info page back to the device. The object
                // is only read, so changes made to it stay local.
                this.Mv3PlusDvrInfoDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(Mv3PlusDvrInfoDeserializedFromXml)) as Mv3PlusDvrInfoDeserializedFromXml;

                //GET /Alarm_Event_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarm_Event_info.xml", this.Device.Address, this.Device.Port));
                this.EventDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(EventDeserializedFromXml)) as EventDeserializedFromXml;

                //GET /Data_manage.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Data_manage.xml", this.Device.Address, this.Device.Port));
                this.DataManagementDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DataManagementDeserializedFromXml)) as DataManagementDeserializedFromXml;

                //GET /Disk.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Disk.xml", this.Device.Address, this.Device.Port));
                // The disk page is deserialized here as received, without the removal of a second
                // Disk element that LoadDeviceDiagnostics performs.
                this.DiskDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DiskDeserializedFromXml)) as DiskDeserializedFromXml;

                //GET /G_sensor_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/G_sensor_info.xml", this.Device.Address, this.Device.Port));
                this.NotificationGSensorDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(NotificationGSensorDeserializedFromXml)) as NotificationGSensorDeserializedFromXml;

                //GET /System_audio_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/System_audio_info.xml", this.Device.Address, this.Device.Port));
                this.AudioDeserialzedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AudioDeserialzedFromXml)) as AudioDeserialzedFromXml;

                //GET /Alarms_input_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarms_input_info.xml", this.Device.Address, this.Device.Port));
                // This page is read before the lists are built. Its AlarmInputs list is filled
                // only later, by PopulateListsOnDeserializedData, once all the pages have been
                // loaded.
                this.AlarmInputDeserialzedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmInputDeserialzedFromXml)) as AlarmInputDeserialzedFromXml;

                //GET /System_mux_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/System_mux_info.xml", this.Device.Address, this.Device.Port));
                this.OsdCameraCycleDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(OsdCameraCycleDeserializedFromXml)) as OsdCameraCycleDeserializedFromXml;

                //GET /Alarms_output_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarms_output_info.xml", this.Device.Address, this.Device.Port));
                this.AlarmOutputDeserialzedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmOutputDeserialzedFromXml)) as AlarmOutputDeserialzedFromXml;

                //GET /Accel_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Accel_info.xml", this.Device.Address, this.Device.Port));
                this.AlarmAccelerometerDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmAccelerometerDeserializedFromXml)) as AlarmAccelerometerDeserializedFromXml;

                //GET /System_alarm_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/System_alarm_info.xml", this.Device.Address, this.Device.Port));
                this.NotificationsDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(NotificationsDeserializedFromXml)) as NotificationsDeserializedFromXml;

                //GET /System.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/System.xml", this.Device.Address, this.Device.Port));
                this.SystemDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(SystemDeserializedFromXml)) as SystemDeserializedFromXml;

                //GET /Network.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Network.xml", this.Device.Address, this.Device.Port));
                this.NetworkDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(NetworkDeserializedFromXml)) as NetworkDeserializedFromXml;

                //GET /Wireless.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Wireless.xml", this.Device.Address, this.Device.Port));
                this.WirelessDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(WirelessDeserializedFromXml)) as WirelessDeserializedFromXml;

                // Runs after the event, camera and alarm-input pages are all loaded, because it
                // reads those three objects. Moving it above any of those fetches would fill lists
                // on stale objects or on the empty initial instances.
                this.PopulateListsOnDeserializedData();

                // GET /Date_time.xml (Getting DateTime details at last time to get accurate Date Time details for the device)
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Date_time.xml", this.Device.Address, this.Device.Port));
                this.DateTimeDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DateTimeDeserializedFromXml)) as DateTimeDeserializedFromXml;

                // GET /dvr_dev_info.cgi
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/dvr_dev_info.cgi", this.Device.Address, this.Device.Port));
                // The device-info page comes from a cgi path but is parsed the same way as the
                // .xml pages. GetXmlDocument needs only a well-formed XML body, whatever the path.
                this.DeviceInfoDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DeviceInfoDeserializedFromXml)) as DeviceInfoDeserializedFromXml;

            }
            catch (System.Exception ex)
            {
                throw new System.Exception(String.Format("Error while Loading Device Configuration : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Load device bulk configurations.       
        /// </summary>
        public void LoadDeviceBulkConfiguration(int numberOfVideoChannels)
        {
            // The bulk load fetches six pages: camera, general, system, network, event and
            // accelerometer. SaveBulkConfiguration also posts other pages. For those it serializes
            // whatever objects the instance already holds from an earlier load, or the empty
            // initial instances.
            try
            {

                // GET /Camera_info.xml
                XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Camera_info.xml", this.Device.Address, this.Device.Port));
                this.CameraDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(CameraDeserializedFromXml)) as CameraDeserializedFromXml;

                //GET /General.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/General.xml", this.Device.Address, this.Device.Port));
                this.GeneralDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(GeneralDeserializedFromXml)) as GeneralDeserializedFromXml;
          
                //GET /System.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/System.xml", this.Device.Address, this.Device.Port));
                this.SystemDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(SystemDeserializedFromXml)) as SystemDeserializedFromXml;

                //GET /Network.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Network.xml", this.Device.Address, this.Device.Port));
                this.NetworkDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(NetworkDeserializedFromXml)) as NetworkDeserializedFromXml;

                //GET /Alarm_Event_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarm_Event_info.xml", this.Device.Address, this.Device.Port));
                this.EventDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(EventDeserializedFromXml)) as EventDeserializedFromXml;

                //GET /Accel_info.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Accel_info.xml", this.Device.Address, this.Device.Port));
                this.AlarmAccelerometerDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmAccelerometerDeserializedFromXml)) as AlarmAccelerometerDeserializedFromXml;

                // The list building runs after all six pages are in. It repeats the four camera
                // steps of PopulateCamerasList and adds events and alarm inputs.
                // PopulateAlarmInputList works on AlarmInputDeserialzedFromXml, which this method
                // does not fetch, so it fills the object that is currently held.
                this.PopulateCamerasInfo();
                this.PopulateVideoSettings();
                this.PopulateRecoridngSettingsForPrimary();
                this.PopulateRecordingSettingsForAlternate();
                this.PopulateEventsList();
                this.PopulateAlarmInputList();
               
            }
            catch (System.Exception ex)
            {
                // Same wrapping as the full load: the caller gets a plain Exception that carries
                // the prefixed original message but not the original exception.
                throw new System.Exception(String.Format("Error while Loading Device Configuration : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Load Camera configurations.       
        /// </summary>
        public void LoadCameraConfiguration(int numberOfVideoChannels)
        {
          
                // GET /Camera_info.xml
                XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Camera_info.xml", this.Device.Address, this.Device.Port));
                // The camera load has no try/catch, so a network, XML or deserialization failure
                // reaches the caller with its original exception type. The general and device-info
                // pages are refreshed as well, but only the camera lists are rebuilt.
                this.CameraDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(CameraDeserializedFromXml)) as CameraDeserializedFromXml;

                //GET /General.xml
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/General.xml", this.Device.Address, this.Device.Port));
                this.GeneralDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(GeneralDeserializedFromXml)) as GeneralDeserializedFromXml;

                //GET /dvr_dev_info.cgi
                xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/dvr_dev_info.cgi", this.Device.Address, this.Device.Port));
                this.DeviceInfoDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DeviceInfoDeserializedFromXml)) as DeviceInfoDeserializedFromXml;
             
              // Builds the camera-info, primary recording, alternate recording and video lists
              // from the camera object loaded above, in that order.
              this.PopulateCamerasList();
           
        }

        /// <summary>
        ///  Load diagnostic configurations.       
        /// </summary>

        public void LoadDeviceDiagnostics()
        {

            //GET dvr_health.cgi
            XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/dvr_health.cgi", this.Device.Address, this.Device.Port));
            // Diagnostics loading wraps no exceptions, and any failure stops the remaining
            // fetches. Each page that backs a list is populated right after its own fetch rather
            // than at the end.
            this.DeviceHealthDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DeviceHealthDeserializedFromXml)) as DeviceHealthDeserializedFromXml;

            //GET /dvr_dev_info.cgi
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/dvr_dev_info.cgi", this.Device.Address, this.Device.Port));
            this.DeviceInfoDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DeviceInfoDeserializedFromXml)) as DeviceInfoDeserializedFromXml;

            //GET /Disk.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Disk.xml", this.Device.Address, this.Device.Port));
            // Trimming happens on the XmlDocument before it becomes a string. When the page has
            // exactly two Disk elements, the deserializer therefore sees only the first one.
            this.RemoveUnusedDiskNodes(xDoc);
            this.DiskDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DiskDeserializedFromXml)) as DiskDeserializedFromXml;

            //GET /Network.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Network.xml", this.Device.Address, this.Device.Port));
            this.NetworkDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(NetworkDeserializedFromXml)) as NetworkDeserializedFromXml;

            //GET /Wireless.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Wireless.xml", this.Device.Address, this.Device.Port));
            this.WirelessDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(WirelessDeserializedFromXml)) as WirelessDeserializedFromXml;

            //GET /Alarm_Event_info.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarm_Event_info.xml", this.Device.Address, this.Device.Port));
            this.EventDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(EventDeserializedFromXml)) as EventDeserializedFromXml;
            // Events are populated immediately, so the event list is already filled when a later
            // fetch in this method throws.
            this.PopulateEventsList();

            //GET /Alarms_input_info.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarms_input_info.xml", this.Device.Address, this.Device.Port));
            this.AlarmInputDeserialzedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmInputDeserialzedFromXml)) as AlarmInputDeserialzedFromXml;

            //GET /Accel_info.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Accel_info.xml", this.Device.Address, this.Device.Port));
            this.AlarmAccelerometerDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(AlarmAccelerometerDeserializedFromXml)) as AlarmAccelerometerDeserializedFromXml;
            // Placed after the accelerometer fetch, but PopulateAlarmInputList reads only the
            // alarm-input object loaded just before it, so the accelerometer page does not affect
            // the list.
            this.PopulateAlarmInputList();

            //GET /Data_manage.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Data_manage.xml", this.Device.Address, this.Device.Port));
            this.DataManagementDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DataManagementDeserializedFromXml)) as DataManagementDeserializedFromXml;

        }

        /// <summary>
        /// Load delete Response Data .       
        /// </summary>
        public void LoadDeleteResponseData(string xmlData, int ChannelCount)
        {
            // Parses XML text the caller supplies, so no request is made here. The deserialized
            // object becomes DeleteOutputDeserialzedFromXml, and its Channels list then receives
            // the numbered channel properties.
            this.DeleteOutputDeserialzedFromXml = new DeleteOutputDeserialzedFromXml();
            this.DeleteOutputDeserialzedFromXml = this.DeserializeXmlData(xmlData, typeof(DeleteOutputDeserialzedFromXml)) as DeleteOutputDeserialzedFromXml;
            // The first four channels are always added. A ChannelCount of 8 adds channels 5 to 8,
            // and 12 adds channels 5 to 12. Any other count, such as 4 or 16, leaves exactly four
            // entries, and the loop below scans only the channels added here.
            this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel01);
            this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel02);
            this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel03);
            this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel04);
            if(ChannelCount == 8)
            {
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel05);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel06);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel07);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel08);
            }
            else if (ChannelCount == 12)
            {
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel05);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel06);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel07);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel08);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel09);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel10);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel11);
                this.DeleteOutputDeserialzedFromXml.Channels.Add(this.DeleteOutputDeserialzedFromXml.Channel12);
            }

            // Finds the earliest start and latest end across the selected channels, treating 0 as
            // not yet set. Example with both totals starting at 0: start times 500, none, 300, 700
            // give 500, then 300, which stays. End times 900, 1200, none, 1100 give 900, then
            // 1200, which stays. Channels without a value are skipped.
            foreach (ChannelErase channel in this.DeleteOutputDeserialzedFromXml.Channels)
            {
                if (channel.StartTime.HasValue)
                {
                    long? currentChannelMinimumStartTime = channel.StartTime;
                    // Because 0 means unset, a channel whose StartTime is 0 sets the minimum to 0.
                    // The next channel that has a start time then replaces it, so a zero start
                    // survives only if no later channel has a start value.
                    if (currentChannelMinimumStartTime < this.DeleteOutputDeserialzedFromXml.MinimumStartTime || this.DeleteOutputDeserialzedFromXml.MinimumStartTime == 0)
                    {
                        this.DeleteOutputDeserialzedFromXml.MinimumStartTime = channel.StartTime.Value;
                    }
                }
                if (channel.EndTime.HasValue)
                {
                    long? currentChannelMaximumEndTime = channel.EndTime;
                    // The end time follows the same zero-as-unset rule: any end value replaces a
                    // MaximumEndTime of 0, and after that only larger values replace it.
                    if (currentChannelMaximumEndTime > this.DeleteOutputDeserialzedFromXml.MaximumEndTime || this.DeleteOutputDeserialzedFromXml.MaximumEndTime == 0)
                    {
                        this.DeleteOutputDeserialzedFromXml.MaximumEndTime = channel.EndTime.Value;
                    }
                }
            }

        }

        /// <summary>
        ///  Load Disk Analysis Required data, as partial disk analysis configurations.       
        /// </summary>
        public void LoadDiskAnalysisRequiredData()
        {
            // Refreshes only the disk object. The page is used as received, without the
            // second-Disk removal that LoadDeviceDiagnostics applies.
            XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Disk.xml", this.Device.Address, this.Device.Port));
            this.DiskDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DiskDeserializedFromXml)) as DiskDeserializedFromXml;

        }

        /// <summary>
        /// Load device current Date Time.
        /// </summary>
        /// <returns>the device current DateTime as Integer</returns>
        public int LoadDeviceCurrentDateTime()
        {
            // Reads DvrTime.xml, which is a different page from the Date_time.xml used by the
            // configuration loads, and stores the result in DvrTimeDeserializedFromXml.
            XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/DvrTime.xml", this.Device.Address, this.Device.Port));
            this.DvrTimeDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DvrTimeDeserializedFromXml)) as DvrTimeDeserializedFromXml;
            // Returns the integer time the page carries, or 0 when the value is absent. Callers
            // therefore cannot tell a missing time from a literal 0.
            if (this.DvrTimeDeserializedFromXml.CurrentTimeAsInteger.HasValue)
            {
                return this.DvrTimeDeserializedFromXml.CurrentTimeAsInteger.Value;
            }

            return 0;
        }

        /// <summary>
        /// Load initial data.
        /// </summary>
        public void LoadInitialData()
        {

            // GET /dvr_dev_info.cgi
            XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/dvr_dev_info.cgi", this.Device.Address, this.Device.Port));
            // The initial load fetches four pages but builds only the event list and the
            // camera-info list. The primary recording, alternate recording and video lists are not
            // built on this path.
            this.DeviceInfoDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DeviceInfoDeserializedFromXml)) as DeviceInfoDeserializedFromXml;

            // GET /Date_time.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Date_time.xml", this.Device.Address, this.Device.Port));
            this.DateTimeDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DateTimeDeserializedFromXml)) as DateTimeDeserializedFromXml;

            // GET /Alarm_Event_info.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Alarm_Event_info.xml", this.Device.Address, this.Device.Port));
            this.EventDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(EventDeserializedFromXml)) as EventDeserializedFromXml;
            // Because the events are populated before the camera fetch, a failure reading
            // Camera_info.xml still leaves the event list filled.
            this.PopulateEventsList();

            // GET /Camera_info.xml
            xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/Camera_info.xml", this.Device.Address, this.Device.Port));
            this.CameraDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(CameraDeserializedFromXml)) as CameraDeserializedFromXml;
            this.PopulateCamerasInfo();

        }

        /// <summary>
        /// Load connection data.
        /// </summary>
        public void LoadConnectionData()
        {
            // GET /dvr_dev_info.cgi
            XmlDocument xDoc = this.GetXmlDocument(string.Format("http://{0}:{1}/dvr_dev_info.cgi", this.Device.Address, this.Device.Port));
            // Makes a single request. It succeeds only if the address, port and credentials reach
            // the device and the cgi page returns well-formed XML, and any failure propagates
            // unwrapped.
            this.DeviceInfoDeserializedFromXml = this.DeserializeXmlData(xDoc.InnerXml, typeof(DeviceInfoDeserializedFromXml)) as DeviceInfoDeserializedFromXml;
        }

        /// <summary>
        /// Remove unused Disk nodes.
        /// Usually BACKUP node is present in Disk Node but not used in UI, so remove that from Disk node.
        /// </summary>
        /// <param name="xmlDoc">Device Xml configuration</param>
        private void RemoveUnusedDiskNodes(XmlDocument xmlDoc)
        {
            // GetElementsByTagName searches the whole tree in document order, so index 1 is the
            // second Disk element wherever it sits. Only a count of exactly two triggers removal;
            // with zero, one or three the document is left unchanged.
            XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("Disk");
            if (xmlNodeList.Count == 2)
            {
                // The node is removed through its own parent, so the call works whether the second
                // Disk is a sibling of the first or nested elsewhere.
                xmlNodeList[1].ParentNode.RemoveChild(xmlNodeList[1]);
            }
        }

        /// <summary>
        /// Converts xml data to .Net Deserialized Objects.
        /// </summary>
        /// <param name="configurationDataInXml">Xml data to convert</param>
        /// <param name="typeOfConfigurationObject">Object type </param>
        /// <returns>Deserialized .Net object from the given xml</returns>

        public object DeserializeXmlData(string configurationDataInXml, Type typeOfConfigurationObject)
        {
            // The string is encoded to UTF-8 bytes, wrapped in a MemoryStream and read by an
            // XmlSerializer built for the requested type. If the root element does not match what
            // that type expects, Deserialize throws InvalidOperationException instead of returning
            // null.
            string deviceConfigurationView = configurationDataInXml;
            XmlSerializer deviceConfigXmlSerializer = new XmlSerializer(typeOfConfigurationObject);
            MemoryStream streamWriterOfDeviceSettingsXml = new MemoryStream(this.StringToUtf8ByteArray(deviceConfigurationView));
            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriterOfDeviceSettingsXml, Encoding.UTF8);

            // A MemoryStream built over a byte array starts at position 0, so the serializer reads
            // the document from its first byte.
            return deviceConfigXmlSerializer.Deserialize(streamWriterOfDeviceSettingsXml);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create the lists based on Deserialized data from configuration.
        /// </summary>
        private void PopulateListsOnDeserializedData()
        {
            // Each of the three steps appends only to its own list, on objects that are already
            // loaded. Their order among themselves does not change the result, but all of them
            // must follow the fetches.
            this.PopulateEventsList();
            this.PopulateCamerasList(); // Populate Camera information per channel.
            this.PopulateAlarmInputList(); // Populate Alarm input information per input.
        }

        /// <summary>
        /// Create the list based on CameraInfo Deserialized data from configuration.
        /// </summary>
        private void PopulateCamerasList()
        {
            // Populate Camera information per channel.
            this.PopulateCamerasInfo();

            // Populate Recording Settings for Primary cameras          
            this.PopulateRecoridngSettingsForPrimary();

            // Populate Recording Settings for Alternate cameras
            this.PopulateRecordingSettingsForAlternate();

            // Populate Video Settings
            this.PopulateVideoSettings();
        }  

        /// <summary>
        /// Create the list based on EventInfo Deserialized data from configuration.
        /// </summary>
        private void PopulateEventsList()
        {
            // Populate Event information per Channel.
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event01);
            // Appends the fifteen numbered events in order, continuing from Event01 above, so list
            // index i holds event i+1. The list is not cleared first, so calling this twice on the
            // same object would add another fifteen entries.
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event02);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event03);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event04);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event05);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event06);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event07);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event08);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event09);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event10);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event11);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event12);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event13);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event14);
            this.EventDeserializedFromXml.Events.Add(this.EventDeserializedFromXml.Event15);
        }  

        /// <summary>
        /// Create the list based on AlarmInput Deserialized data from configuration.
        /// </summary>
        private void PopulateAlarmInputList()
        {
            // Populate Alarm input information per Input.
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn01);
            // Continuing from AlarmIn01 above, the inputs are appended in number order.
            // AlarmInputs[0] to AlarmInputs[11] therefore match AlarmIn01 to AlarmIn12.
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn02);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn03);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn04);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn05);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn06);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn07);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn08);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn09);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn10);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn11);
            this.AlarmInputDeserialzedFromXml.AlarmInputs.Add(this.AlarmInputDeserialzedFromXml.AlarmIn12);
        }

        /// <summary>
        /// Saves the camera configuration if it was changed on UI.
        /// </summary>
        /// <param name="initialState">The device supposed to be states on UI</param>
        /// <param name="presentState">The device states currently available at UI</param>
        public void SaveCameraConfiguration(Mv3PlusStateDevice initialState, Mv3PlusStateDevice presentState, Mv3PlusDvrDriver deviceDriver)
        {
            // Compares camera entries position by position up to initialState.Cameras.Count.
            // presentState must have at least that many entries, or indexing past its end throws.
            // The loop stops at the first difference.
            bool isStateChanged = false;

            // Save Camera configurations.      
            for (int index = 0; index < initialState.Cameras.Count; index++)
            {
                // What counts as changed is decided by the camera state type's Equals. Any field
                // that Equals ignores is never seen as a change and never triggers a save.
                isStateChanged = !initialState.Cameras[index].Equals(presentState.Cameras[index]);
                if (isStateChanged)
                {
                    break;
                }
            }
            if (isStateChanged)
            {
                // presentState writes its camera values into the loaded CameraDeserializedFromXml,
                // so the post sends the device's own page with the edited values. If no load
                // preceded this, the empty initial object is what gets serialized.
                presentState.SaveCameraSettings(this.CameraDeserializedFromXml);
                if (!this.SaveDeviceConfigurationCamera(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save Camera Settings configuration for the device {0}", this.Device.Address));
                }
            }
        }



        /// <summary>
        /// Calls all the methods to save the device configurations which can be done with single user interaction on UI.
        /// </summary>
        /// <param name="initialState">The device supposed to be states on UI</param>
        /// <param name="presentState">The device states currently available at UI</param>
        public void SaveDeviceConfiguration(Mv3PlusStateDevice initialState, Mv3PlusStateDevice presentState, Mv3PlusDvrDriver deviceDriver)
        {
            // Fifteen sections run in a fixed order: camera, events, notifications, g-sensor,
            // alarm inputs, relay, accelerometer, multiplex, audio, general, data management,
            // date-time, COM ports, wireless, then network. A section posts only when its state
            // differs. The first failing section throws, so earlier sections are already applied
            // on the device and later ones are never attempted.
            bool isStateChanged = false;

            // Save Camera configurations.      
            for (int index = 0; index < initialState.Cameras.Count; index++)
            {
                isStateChanged = !initialState.Cameras[index].Equals(presentState.Cameras[index]);
                if (isStateChanged)
                {
                    break;
                }
            }
            if (isStateChanged)
            {
                presentState.SaveCameraSettings(this.CameraDeserializedFromXml);
                if (!this.SaveDeviceConfigurationCamera(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save Camera Settings configuration for the device {0}", this.Device.Address));
                }
            }

            // Save Event & Alarm configurations
            for (int index = 0; index < initialState.EventsList.Count; index++)
            {
                isStateChanged = !initialState.EventsList[index].Equals(presentState.EventsList[index]);
                if (isStateChanged)
                {
                    break;
                }
            }
            if (isStateChanged)
            {
                presentState.SaveEventSettings(this.EventDeserializedFromXml);
                if (!this.SaveDeviceConfigurationEvents(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save Event-Alarm Settings configuration for the device {0}", this.Device.Address));
                }
            }

            // Save System-Alarms configurations
            isStateChanged = !initialState.Notifications.Equals(presentState.Notifications);
            // Single settings groups are compared with one Equals call. The flag is reassigned
            // here, so this section's decision comes from this comparison alone.
            if (isStateChanged)
            {
                presentState.SaveNotificationSettings(this.NotificationsDeserializedFromXml);
                if (!this.SaveDeviceConfigurationNotifications(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save System-Alarms configuration for the device {0}", this.Device.Address));
                }
            }

            // Save System-GSensor configurations
            isStateChanged = !initialState.GSensor.Equals(presentState.GSensor);
            if (isStateChanged)
            {
                presentState.SaveNotificationGSensorSettings(this.NotificationGSensorDeserializedFromXml);
                if (!this.SaveDeviceConfigurationNotificationGSensor(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save System-GSensor configuration for the device {0}", this.Device.Address));
                }
            }

            // Save IO-Input configurations
            for (int index = 0; index < initialState.AlarmInputList.Count; index++)
            {
                isStateChanged = !initialState.AlarmInputList[index].Equals(presentState.AlarmInputList[index]);
                if (isStateChanged)
                {
                    break;
                }
            }
            if (isStateChanged)
            {
                presentState.SaveAlarmInputSettings(this.AlarmInputDeserialzedFromXml);
                if (!this.SaveDeviceConfigurationAlarmInput(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save IO-Input configuration for the device {0}", this.Device.Address));
                }
            }

            // Save IO-Relay configurations
            isStateChanged = !initialState.AlarmOutput.Equals(presentState.AlarmOutput);
            if (isStateChanged)
            {
                presentState.SaveAlarmOutput(this.AlarmOutputDeserialzedFromXml);
                if (!this.SaveDeviceConfigurationAlarmOutput(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save IO-Relay configuration for the device {0}", this.Device.Address));
                }
            }

            // Save Alarm Accelerometer configurations
            isStateChanged = !initialState.AlarmAccelerometer.Equals(presentState.AlarmAccelerometer);
            if (isStateChanged)
            {
                presentState.SaveAlarmAccelerometer(this.AlarmAccelerometerDeserializedFromXml);
                if (!this.SaveDeviceConfigurationAlarmAccelerometer(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save alarm accelerometer configuration for the device {0}", this.Device.Address));
                }
            }

            // Save IO-Multiplex configurations
            isStateChanged = !initialState.OsdCameraCycle.Equals(presentState.OsdCameraCycle);
            if (isStateChanged)
            {
                presentState.SaveOsdCameraCycle(this.OsdCameraCycleDeserializedFromXml);
                if (!this.SaveDeviceConfigurationIOMultiplex(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save IO-Multiplex configuration for the device {0}", this.Device.Address));
                }
            }

            // Save IO-Audio configurations
            isStateChanged = !initialState.StateDeviceAudio.Equals(presentState.StateDeviceAudio);
            if (isStateChanged)
            {
                presentState.SaveAudio(this.AudioDeserialzedFromXml);
                if (!this.SaveDeviceConfigurationAudio(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save IO-Audio configuration for the device {0}", this.Device.Address));
                }
            }

            // Save System-General configurations
            isStateChanged = !initialState.GeneralSettings.Equals(presentState.GeneralSettings);
            if (isStateChanged)
            {
                presentState.SaveGeneralSettings(this.GeneralDeserializedFromXml);
                if (!this.SaveDeviceConfigurationGeneral(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save System-General configuration for the device {0}", this.Device.Address));
                }
            }

            // Save System-Data Management configurations
            isStateChanged = !initialState.DataManagement.Equals(presentState.DataManagement);
            if (isStateChanged)
            {
                presentState.SaveDataManagementSettings(this.DataManagementDeserializedFromXml);
                if (!this.SaveDeviceConfigurationDataManagement(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save System - Data Management configuration for the device {0}", this.Device.Address));
                }
            }

            // Save System-DateTime and TimeServer configurations
            isStateChanged = !initialState.SystemDateTime.Equals(presentState.SystemDateTime);
            if (isStateChanged)
            {
                presentState.SaveSystemDatetimeSettings(this.DateTimeDeserializedFromXml);
                if (!this.SaveDeviceConfigurationDatetime(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save System - Datetime Management configuration for the device {0}", this.Device.Address));
                }
            }

            // Save System-COM Port configurations
            isStateChanged = !initialState.ComPorts.Equals(presentState.ComPorts);
            if (isStateChanged)
            {
                presentState.SaveComPortsSettings(this.SystemDeserializedFromXml);
                if (!this.SaveDeviceConfigurationSystem(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save COM Ports configuration for the device {0}", this.Device.Address));
                }
            }

            // Save Wireless configurations
            isStateChanged = !initialState.WirelessSettings.Equals(presentState.WirelessSettings);
            if (isStateChanged)
            {
                // The flag passed here is true only when the present state's device info reports
                // the Advanced wireless type. How it changes the written fields is decided inside
                // SaveWirelessSettings.
                presentState.SaveWirelessSettings(this.WirelessDeserializedFromXml, presentState.StateDeviceInfo.WirelessDevice == Mv3PlusHttpEnums.WirelessDeviceType.Advanced);
                if (!this.SaveDeviceConfigurationWireless(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save Wireless configuration for the device {0}", this.Device.Address));
                }
            }
            
            // Save Network configurations
            isStateChanged = !initialState.NetworkSettings.Equals(presentState.NetworkSettings);
            if (isStateChanged)
            {
                // Network comes last because its helper rewrites Device.Port to the posted HTTP
                // port. Every other section in this method is therefore posted to the port the
                // device used when the method started.
                presentState.SaveNetworkSettings(this.NetworkDeserializedFromXml);
                if (!this.SaveDeviceConfigurationNetwork(deviceDriver))
                {
                    throw new System.Exception(string.Format("Failed to save Network configuration for the device {0}", this.Device.Address));
                }
            }
        }

        /// <summary>
        /// Check whether any of the configuration that supposed to be changed at UI, if at all, whether it requires device reboot.
        /// </summary>
        /// <param name="initialState">The device supposed to be states on UI</param>
        /// <param name="presentState">The device states currently available at UI</param>
        /// <returns>Returns true if device reboot required, else false</returns>
        public bool IsRebootRequired(Mv3PlusStateDevice initialState, Mv3PlusStateDevice presentState)
        {
            // Compares only three general settings: VehicleId, VideoStandardType and
            // BuzzerSettingEnable. If all three match, the result is false; a change in any one
            // gives true. Example: the same vehicle id and video standard with the buzzer changed
            // from off to on returns true. Changes anywhere else, network included, return false.
            if (initialState.GeneralSettings.VehicleId == presentState.GeneralSettings.VehicleId
                && initialState.GeneralSettings.VideoStandardType == presentState.GeneralSettings.VideoStandardType
                && initialState.GeneralSettings.BuzzerSettingEnable == presentState.GeneralSettings.BuzzerSettingEnable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves Device configuration - Cameras.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationCamera(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Every save helper follows the same steps. OmitXmlDeclaration drops the XML
            // declaration line, so the posted body starts directly with the root element.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(CameraDeserializedFromXml));
            // XmlSerializer adds xmlns:xsi and xmlns:xsd declarations to the root element. Loading
            // the text into the scratch document lets the code below remove them as ordinary
            // attributes before the body is posted.
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.CameraDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Camera_info.xml");
            // PostToDevice returns the device's reply text, and ParseResultValue extracts its
            // result field. Only the exact string "1" counts as success; any other value makes the
            // helper return false, which the public save methods turn into an exception naming the
            // device address.
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - Events.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationEvents(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the event object to Alarm_Event_info.xml, the same path the load methods read
            // from, so a load followed by a save round-trips through one page.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(EventDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.EventDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Alarm_Event_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - Notifications.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationNotifications(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the notifications object to System_alarm_info.xml, the page
            // LoadDeviceConfiguration reads into it.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(NotificationsDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.NotificationsDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "System_alarm_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - Notification gSensor.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationNotificationGSensor(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the g-sensor object to G_sensor_info.xml, the page LoadDeviceConfiguration
            // reads into it.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(NotificationGSensorDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.NotificationGSensorDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "G_sensor_info.xml");                     
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;          
        }

        /// <summary>
        /// Saves Device configuration - Alarm Input.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationAlarmInput(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the alarm-input object to Alarms_input_info.xml, the page both LoadAlarmInputs
            // and LoadDeviceConfiguration read.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(AlarmInputDeserialzedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.AlarmInputDeserialzedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Alarms_input_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - Alarm Output.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationAlarmOutput(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the relay object to Alarms_output_info.xml. Only LoadDeviceConfiguration
            // fetches this page, so the other load paths leave this object as it was.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(AlarmOutputDeserialzedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.AlarmOutputDeserialzedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Alarms_output_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - Alarm Accelerometer.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationAlarmAccelerometer(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the accelerometer object to Accel_info.xml, which the full, bulk and
            // diagnostics loads all fetch.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(AlarmAccelerometerDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.AlarmAccelerometerDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Accel_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - IOMultiplex.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationIOMultiplex(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the camera-cycle object to System_mux_info.xml. Only LoadDeviceConfiguration
            // fetches that page.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(OsdCameraCycleDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.OsdCameraCycleDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "System_mux_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves Device configuration - IO Audio.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationAudio(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the audio object to System_audio_info.xml. Only LoadDeviceConfiguration
            // fetches that page.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(AudioDeserialzedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.AudioDeserialzedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "System_audio_info.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves device configuration - Network.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true once the settings have been posted.</returns>
        private bool SaveDeviceConfigurationNetwork(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Same serialization steps as the other helpers, but the body goes through
            // PostToDeviceForNetworkSettings, a separate driver call used only for network
            // settings.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(NetworkDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.NetworkDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Network.xml");
            // The reply is not parsed here. The method returns true once the post call returns, so
            // a failure reaches the caller only as an exception thrown by the driver.
            string response = mv3PlusDvrDriver.PostToDeviceForNetworkSettings(url, this._xmlDoc.InnerXml);

            // Copies HttpPort from the settings just posted into the shared Device. Example: with
            // Port 80 and HttpPort changed to 8080, the next URL built anywhere in this class uses
            // 8080. If HttpPort has no value, .Value throws InvalidOperationException.
            this.Device.Port = this.NetworkDeserializedFromXml.Lan.HttpPort.Value;

            return true;
        }

        /// <summary>
        /// Saves device configuration - General.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationGeneral(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the general object to General.xml. The callers decide beforehand whether the
            // edited fields include any that IsRebootRequired checks.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(GeneralDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.GeneralDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "General.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves device configuration - Data Management.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationDataManagement(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the data-management object to Data_manage.xml. Only LoadDeviceConfiguration
            // and LoadDeviceDiagnostics fetch that page.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(DataManagementDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.DataManagementDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Data_manage.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves device configuration - Datetime.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationDatetime(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the date-time object to Date_time.xml, the page LoadDeviceConfiguration and
            // LoadInitialData read into it.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(DateTimeDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.DateTimeDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Date_time.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves device configuration - System
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationSystem(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the whole system object to System.xml, even though the callers only write COM
            // port values into it first.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(SystemDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.SystemDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "System.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves device configuration - Wireless.
        /// </summary>
        /// <param name="mv3PlusDvrDriver">Driver to communicate with device.</param>
        /// <returns>Returns true if the Post operation succeeds; otherwise false.</returns>
        private bool SaveDeviceConfigurationWireless(Mv3PlusDvrDriver mv3PlusDvrDriver)
        {
            // Posts the wireless object to Wireless.xml, the page LoadDeviceConfiguration and
            // LoadDeviceDiagnostics read into it.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            StringWriter xmlStringWriter = new StringWriter();
            XmlWriter xmlWriter = XmlWriter.Create(xmlStringWriter, xmlWriterSettings);

            XmlSerializer deviceSettingsXmlSerializer = new XmlSerializer(typeof(WirelessDeserializedFromXml));
            deviceSettingsXmlSerializer.Serialize(xmlWriter, this.WirelessDeserializedFromXml);

            // Resetting the namespace
            this._xmlDoc.InnerXml = xmlStringWriter.ToString();
            XmlElement xmlRoot = this._xmlDoc.DocumentElement;
            xmlRoot.RemoveAttribute("xmlns:xsi");
            xmlRoot.RemoveAttribute("xmlns:xsd");

            string url = string.Format("http://{0}:{1}/{2}", this.Device.Address, this.Device.Port, "Wireless.xml");
            string response = mv3PlusDvrDriver.PostToDevice(url, this._xmlDoc.InnerXml);
            if (mv3PlusDvrDriver.ParseResultValue(response).Equals("1"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the UTF-8 string input to byte array.
        /// </summary>
        /// <param name="xmlString">UTF-8 string input</param>
        /// <returns>UTF-8 byte array</returns>
        private byte[] StringToUtf8ByteArray(string xmlString)
        {
            // Produces UTF-8 bytes for DeserializeXmlData's stream. GetBytes writes no byte-order
            // mark, and a null string makes it throw ArgumentNullException.
            return new UTF8Encoding().GetBytes(xmlString);
        }                

        /// <summary>
        /// Save device configuration for Bulk configuration. 
        /// </summary>
        /// <param name="presentState">Device states accepted from user on UI</param>
        public void SaveBulkConfiguration(Mv3PlusStateDevice presentState, Mv3PlusDvrDriver deviceDriver)
        {
            // Save Camera settings
            presentState.SaveCameraSettings(this.CameraDeserializedFromXml);
            // The bulk save posts every section without comparing states. Network runs before
            // general and date-time, so those two posts go to the HTTP port that
            // SaveDeviceConfigurationNetwork has just written into Device.Port. As in
            // SaveDeviceConfiguration, the first failure throws, and sections after it are not
            // attempted.
            if (!this.SaveDeviceConfigurationCamera(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save Camera Settings configuration for the device {0}", this.Device.Address));
            }

            // Save Event-Alarm configurations
            presentState.SaveEventSettings(this.EventDeserializedFromXml);
            if (!this.SaveDeviceConfigurationEvents(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save Event-Alarm Settings configuration for the device {0}", this.Device.Address));
            }

            // Save System-Alarms configurations
            presentState.SaveNotificationSettings(this.NotificationsDeserializedFromXml);
            if (!this.SaveDeviceConfigurationNotifications(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save System-Alarms configuration for the device {0}", this.Device.Address));
            }

            // Save System-GSensor configurations
            presentState.SaveNotificationGSensorSettings(this.NotificationGSensorDeserializedFromXml);
            if (!this.SaveDeviceConfigurationNotificationGSensor(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save System-GSensor configuration for the device {0}", this.Device.Address));
            }

            // Save IO-Input configurations
            presentState.SaveAlarmInputSettings(this.AlarmInputDeserialzedFromXml);
            if (!this.SaveDeviceConfigurationAlarmInput(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save IO-Input configuration for the device {0}", this.Device.Address));
            }

            // Save IO-Relay configurations
            presentState.SaveAlarmOutput(this.AlarmOutputDeserialzedFromXml);
            if (!this.SaveDeviceConfigurationAlarmOutput(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save IO-Relay configuration for the device {0}", this.Device.Address));
            }

            // Save Alarm Accelerometer configurations
            presentState.SaveAlarmAccelerometer(this.AlarmAccelerometerDeserializedFromXml);
            if (!this.SaveDeviceConfigurationAlarmAccelerometer(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save alarm accelerometer configuration for the device {0}", this.Device.Address));
            }

            // Save IO-Multiplex configurations
            presentState.SaveOsdCameraCycle(this.OsdCameraCycleDeserializedFromXml);
            if (!this.SaveDeviceConfigurationIOMultiplex(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save IO-Multiplex configuration for the device {0}", this.Device.Address));
            }

            // Save IO-Audio configurations
            presentState.SaveAudio(this.AudioDeserialzedFromXml);
            if (!this.SaveDeviceConfigurationAudio(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save IO-Audio configuration for the device {0}", this.Device.Address));
            }

            // Save Data Management configurations
            presentState.SaveDataManagementSettings(this.DataManagementDeserializedFromXml);
            if (!this.SaveDeviceConfigurationDataManagement(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save System - Data Management configuration for the device {0}", this.Device.Address));
            }

            // Save System-COM Port configurations
            presentState.SaveComPortsSettings(this.SystemDeserializedFromXml);
            if (!this.SaveDeviceConfigurationSystem(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save COM Ports configuration for the device {0}", this.Device.Address));
            }

            // Save Network configurations
            presentState.SaveNetworkSettingsForBulkConfiguration(this.NetworkDeserializedFromXml);
            if (!this.SaveDeviceConfigurationNetwork(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save Network configuration for the device {0}", this.Device.Address));
            }

            // Save General configurations
            presentState.SaveGeneralSettingsForBulkConfigutaion(this.GeneralDeserializedFromXml);
            // The general settings use the bulk-specific writer, and this post is built after the
            // port change, so its URL carries the new HTTP port.
            if (!this.SaveDeviceConfigurationGeneral(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save System-General configuration for the device {0}", this.Device.Address));
            }

            // Save Device Datetime configurations
            presentState.SaveSystemDatetimeSettingsForBulkConfiguration(this.DateTimeDeserializedFromXml);
            if (!this.SaveDeviceConfigurationDatetime(deviceDriver))
            {
                throw new System.Exception(string.Format("Failed to save System - Datetime Management configuration for the device {0}", this.Device.Address));
            }
        }

        /// <summary>
        /// Create the list based on CameraInfo Deserialized data from configuration.
        /// </summary>
        private void PopulateCamerasInfo()
        {
            // Appends the twelve CameraInfo channels in number order, so Cameras[0] is Channel1.
            // Every load path that calls this has just deserialized a new camera object, so the
            // list starts from that object's state, not from an earlier load's entries.
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel1);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel2);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel3);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel4);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel5);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel6);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel7);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel8);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel9);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel10);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel11);
            this.CameraDeserializedFromXml.Cameras.Add(this.CameraDeserializedFromXml.CameraInfo.Channel12);
        }

        /// <summary>
        /// Method to create collection of Primary recording setting for 12 channels.
        /// </summary>
        private void PopulateRecoridngSettingsForPrimary()
        {
            // Appends the twelve primary recording channels in number order, so index 0 is
            // Channel1. These are read from the same camera object the camera-info list uses.
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel1);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel2);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel3);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel4);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel5);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel6);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel7);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel8);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel9);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel10);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel11);
            this.CameraDeserializedFromXml.RecordingSettingsPrimary.Add(CameraDeserializedFromXml.RecordingSetting.Primary.Channel12);
        }

        /// <summary>
        /// Method to create collection of Alternate recording setting for 12 channels.
        /// </summary>
        private void PopulateRecordingSettingsForAlternate()
        {
            // Builds the alternate recording list the same way as the primary one, twelve channels
            // in order, from RecordingSetting.Alternate.
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel1);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel2);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel3);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel4);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel5);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel6);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel7);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel8);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel9);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel10);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel11);
            this.CameraDeserializedFromXml.RecordingSettingsAlternate.Add(CameraDeserializedFromXml.RecordingSetting.Alternate.Channel12);
        }

        /// <summary>
        /// Create the list based on VideoInfo Deserialized data from configuration.
        /// </summary>
        private void PopulateVideoSettings()
        {
            // Appends the twelve VideoAdjust channels in order, so VideoSettings[0] is Channel1.
            // LoadInitialData does not call this, so the video list stays unbuilt on that path.
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel1);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel2);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel3);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel4);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel5);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel6);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel7);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel8);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel9);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel10);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel11);
            this.CameraDeserializedFromXml.VideoSettings.Add(this.CameraDeserializedFromXml.VideoAdjust.Channel12);
        }

        #endregion
    }
}
