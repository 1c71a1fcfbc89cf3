/*
 * Stands in for the access-control web service in tests, returning fixed, zeroed or empty data
 * from methods whose parameters mirror the service calls; username and password are never checked.
 * Most add, modify, delete and door calls return 0, while the card calls and ModifyEolConfig
 * return 1. Cards, users and events are built on first request and kept in fields, so later calls
 * see the same objects. GetHistoricalEvents and GetNewEvents read _events, which only
 * GetLatestEvent fills, so GetLatestEvent has to run first.
 */
using System;
using System.Collections.Generic;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;
using System.Net.NetworkInformation;

namespace CommonUtilities.MockClasses
{
    
    // since the current mock web service is simple we are emulating webservice with just 
    // a class that implements base webservice methods
    // This will need to be extended as you test code that converses with the webservice
    public class MockWebService
    {
        /// <summary>
        /// Counts pings to 10.x or 169.x addresses that PerformICMPPing reports as successful
        /// without checking the reply.
        /// </summary>
        private int _count;
        /// <summary>
        /// Null until the first IsWebServiceAvailable call; once set, later calls report the second
        /// firmware version.
        /// </summary>
        private string _firmwareVersion;
        /// <summary>
        /// Null until the first GetCards call, then filled once and reused.
        /// </summary>
        private List<Card> _cards;
        /// <summary>
        /// Null until the first GetUsers call, then holds twenty users and is reused for paging.
        /// </summary>
        private List<User> _userList;
        /// <summary>
        /// Created by the first GetLatestEvent call; each event sits at the index equal to its id,
        /// 0 to 9.
        /// </summary>
        private Event[] _events;

        #region Preliminary Work

        /// <summary>
        /// Open and Close do nothing.
        /// </summary>
        public void Open()
        {
        }

        public void Close()
        {
        }
        #endregion
        #region Methods

        public string Ping()
        {
            return "3.01.0401";
        }

        public int? AddIOBoard(string username, string password, IOBoard ioBoard, Input[] inputs, Output[] outputs)
        {
            return 0;
        }

        public int? DeleteIOBoard(string username, string password, int devId)
        {
            return 0;
        }

        /// <summary>
        /// An array with one null element, whatever count and offset are; GetTimeDate, GetReaders,
        /// GetSchedules, GetDevices, GetAccessGroups and GetUsageStatistics return the same shape.
        /// </summary>
        public AccessPoint[] GetAccessPoints(string username, string password, int count, int offset)
        {
            return new AccessPoint[1];
        }

        /// <summary>
        /// A single controller as device 1, the parent id used by the IO board, inputs and outputs
        /// below.
        /// </summary>
        public Controller[] GetController(string username, string password)
        {
            Controller[] controller = new Controller[1];
            controller[0] = new Controller();
            controller[0].linuxRev = "2.0.1.0";
            controller[0].rev = "3.0.1.0";
            controller[0].device = new Device();
            controller[0].device.devID = 1;
            controller[0].device.devName = "SP14 Controller(1)";
            controller[0].device.devType = Convert.ToInt32(HardwareNode.DEVICE_TYPE.DEVICE_TYPE_SP14);

            return controller;
        }

        public Results GetDeviceInformation(string username, string password, out DeviceInfo[] deviceInfo)
        {
            Results r = new Results();
            // Callers get a default Results with a null device array.
            deviceInfo = null;
            return r;
        }

        public ObjectCount GetObjectCount(string username, string password)
        {
            // Every count is zero.
            ObjectCount objectCount = new ObjectCount();
            objectCount.ReaderCount = 0;
            objectCount.VisitorCount = objectCount.CardCount = objectCount.CompassPinCount = objectCount.FloorCount =
                                       objectCount.FloorGroupCount = 0;
            objectCount.CompassDesCount = objectCount.CompassDecCount = 0;
            objectCount.IoBoardCount = objectCount.ReaderCount = objectCount.AccessPointCount = 0;
            objectCount.ScheduleCount = objectCount.AccessLevelCount = objectCount.HolidayGroupCount = objectCount.CardFormatCount = 0;
            objectCount.UserDefinedFieldsCount = objectCount.RolesCount = objectCount.AreaCount = objectCount.CameraCount = objectCount.DvrCount = 0;
            objectCount.InputsCount = objectCount.OutputsCount = objectCount.VideoLayoutsCount = objectCount.ResultCount = 0;
            return objectCount;
        }

        public uint GetHardwareStatus(string username, string password, int deviceId, int type, out HardwareStatus[] hardwareStatus)
        {
            uint responseCode = 0;
            // Response code 0 with an array holding one null entry.
            hardwareStatus = new HardwareStatus[1];
            return responseCode;

        }

        public IOBoard[] GetIOBoards(string username, string password, int count, int offset)
        {

            // One built-in door controller, device 3, with parent 1 pointing at the controller
            // from GetController.
            IOBoard[] ioBoards = new IOBoard[1];
            ioBoards[0] = new IOBoard();
            ioBoards[0].numDoors = 2;
            ioBoards[0].serialNumber = 8888;
            ioBoards[0].device = new Device();
            ioBoards[0].device.devID = 3;
            ioBoards[0].device.devName = "Door Controller(3)";
            ioBoards[0].device.devType = Convert.ToInt32(HardwareNode.DEVICE_TYPE.DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN);
            ioBoards[0].device.parentID = 1;

            return ioBoards;
        }

        public Input[] GetInputs(string username, string password, int count, int offset)
        {
            // Two inputs with device ids 8 and 9 under parent 1; GetOutputs gives its outputs the
            // same ids.
            Input[] inputs = new Input[2];
            inputs[0] = new Input();
            inputs[1] = new Input();
            inputs[0].device = new Device();
            inputs[0].device.parentID = 1;
            inputs[0].device.devID = 8;
            inputs[1].device = new Device();
            inputs[1].device.parentID = 1;
            inputs[1].device.devID = 9;
            return inputs;
        }

        public Output[] GetOutputs(string username, string password, int count, int offset)
        {
            Output[] outputs = new Output[2];
            outputs[0] = new Output();
            outputs[1] = new Output();
            outputs[0].device = new Device();
            outputs[0].device.parentID = 1;
            outputs[0].device.devID = 8;
            outputs[1].device = new Device();
            outputs[1].device.parentID = 1;
            outputs[1].device.devID = 9;
            return outputs;

        }

        public TimeDate[] GetTimeDate(string username, string password)
        {
            return new TimeDate[1];
        }

        public Reader[] GetReaders(string username, string password, int count, int offset)
        {
            return new Reader[1];
        }

        public NetworkParams[] GetNetworkParameters(string username, string password)
        {
            // The MAC, hostname and ipActual match the second device that MockDiscoveryService
            // reports.
            NetworkParams[] np = new NetworkParams[1];
            np[0] = new NetworkParams();
            np[0].dns = "192.254.1.100";
            np[0].usingDHCP = 1;
            np[0].gateway = "192.254.1.1";
            np[0].macAddress = "00-1C-23-46-D0-7C";
            np[0].ipActual = "192.254.1.11";
            np[0].netmask = "255.255.252.0";
            np[0].hostname = "NGP00034568.local";

            return np;
        }

        public Schedule[] GetSchedules(string username, string password)
        {
            return new Schedule[1];
        }

        public User[] Login(string username, string password)
        {
            // Returns one user allowed to log in, whatever credentials are passed.
            User[] user = new User[1];
            user[0] = new User();
            user[0].loginName = "admin";
            user[0].password = "demo";
            user[0].allowLogin = 1;
            return user;
        }

        public int? ModifyIOBoard(string username, string password, IOBoard ioBoard, Input[] inputs, Output[] outputs)
        {
            return 0;
        }

        public int? ModifyNetworkParameters(string username, string password, NetworkParams networkParams)
        {
            return 0;
        }

        public RevisionStatus ModifyUser(string username, string password, User user, out int soapErrorCode)
        {
            // Reports no SOAP error and an empty revision status.
            soapErrorCode = 0;
            return new RevisionStatus();
        }

        public int? RebootController(string username, string password)
        {
            return 0;
        }

        public int? DoorUnlock(string username, string password, int devId)
        {
            return 0;
        }

        public int? DoorLock(string username, string password, int devId)
        {
            return 0;
        }

        public int? DoorGrantAccess(string username, string password, int devId)
        {
            return 0;
        }

        public int? DoorNormalMode(string username, string password, int devId)
        {
            return 0;
        }

        // since using webservices to do network testing would make tests asynchronous we decided just to 
        // do a ping that didn't wait for a response for the mock
        public bool PerformICMPPing(string ipAddress)
        {
            // Send blocks until a reply arrives or its default timeout expires, and it runs for
            // every address, including those reported as successful below.
            Ping p = new Ping();

            PingReply pr = null;
            pr = p.Send(ipAddress);
            // if 169 or 10 network we report success without looking at the reply
            string[] octets = ipAddress.Split('.');
            if (octets[0].CompareTo("10") == 0 || octets[0].CompareTo("169") == 0)
            {
                ++_count;
                return true;
            }

            // indicate success
            if (pr.Status != IPStatus.Success)
            {
                return false;
            }

            return true;
        }

        public bool IsWebServiceAvailable(string selectedIPAddress, out string firmwareVersion, bool useDefaultProxy, out bool isSSL)
        {
            // SSL is always reported, and the method always returns true.
            isSSL = true;
            // The first call gives "1.00.0565" and every later call "1.00.0531".
            if (_firmwareVersion == null)
            {
                _firmwareVersion = firmwareVersion = "1.00.0565";
            }
            else
            {
                _firmwareVersion = firmwareVersion = "1.00.0531";
            }

            return true;
        }

        public int? UpdateOutputPointState(string username, string password, int devId, int state)
        {
            return 0;
        }

        public int? ModifyTimeDate(string username, string password, TimeDate timeDate)
        {
            return 0;
        }

        public int? ModifyAccessPoint(string username, string password, AccessPoint accessPoint)
        {
            return 0;
        }


        public RevisionStatus[] SaveUserImage(string username, string password, int userId, int revision, BinaryData binaryData)
        {
            return new RevisionStatus[1] { new RevisionStatus() };
        }

        public Results SaveDefaultSettings(string username, string password)
        {
            return new Results();
        }

        public int? ModifyController(string username, string password, Input[] inputs, Output[] outputs)
        {
            return 0;
        }

        public int? AddSchedule(string username, string password, Schedule schedule)
        {
            return 0;
        }

        public int? DeleteSchedule(string username, string password, Schedule schedule)
        {
            return 0;
        }

        // cards
        void GenerateCards()
        {
            // Builds one card for person 5; it is called only right after GetCards creates the
            // list.
            Card card = new Card();
            card.credential = new Credential();
            card.credential.personId = 5;
            card.cardNumber = "208037827x";
            card.pin = "1234";
            _cards.Add(card);
        }

        /// <summary>
        /// Ignores count and offset and returns a new array over the same Card objects on each
        /// call.
        /// </summary>
        public Card[] GetCards(string username, string password, int count, int offset)
        {
            if (_cards == null)
            {
                _cards = new List<Card>();
                GenerateCards();
            }

            return _cards.ToArray();
        }


        // users
        void GenerateUsers()
        {
            User user = null;

            // Twenty users with person ids 1 to 20 and names suffixed with the id, so user 3 is
            // "firstname3".
            for (int i = 1; i <= 20; ++i)
            {
                user = new User();
                user.person = new Person();
                user.person.id = i;
                user.person.firstname = String.Format("firstname{0}", i);
                user.person.lastname = String.Format("lastname{0}", i);
                user.person.middlename = String.Format("middlename{0}", i);

                // set custom fields to all blank
                CustomField[] cfs = new CustomField[10];
                // Each user's ten custom fields get ids 1 to 10 in array order, matching the ids
                // from GetUserDefinedFields.
                int userDefinedFieldIndex = 1;  // default user field id
                for (int udfi = 0; udfi < cfs.Length; ++udfi)
                {
                    cfs[udfi] = new CustomField();
                }

                foreach (CustomField cf in cfs)
                {
                    cf.userDefinedFieldId = userDefinedFieldIndex++;
                }

                user.person.customFields = cfs;

                // add to users collection
                _userList.Add(user);
            }
        }
		
        /// <summary>
        /// Returns an empty User whatever id is asked for.
        /// </summary>
        public User GetUser(string username, string password, int id)
        {
            return new User();
        }

        public User[] GetUsers(string username, string password, int count, int offset)
        {
            if (_userList == null)
            {
                _userList = new List<User>();
                GenerateUsers();
            }

            List<User> users = new List<User>();
            // Pages through the list: offset 15 and count 10 gives indices 15 to 19 (ids 16 to
            // 20), the loop stopping at the list end; offset 20 or more, or a count of zero, gives
            // an empty array.
            if (offset < _userList.Count)
            {

                for (int i = offset; i < offset + count; ++i)
                {
                    if (i >= _userList.Count) break;
                    users.Add(_userList[i]);
                }
            }

            return users.ToArray();
        }

        public UserDefinedField[] GetUserDefinedFields(string username, string password)
        {
            // Ten enabled, required fields with empty names and ids 1 to 10.
            UserDefinedField[] userDefinedFields = new UserDefinedField[10];
            for (int i = 0; i < userDefinedFields.Length; ++i)
            {
                userDefinedFields[i] = new UserDefinedField();
                userDefinedFields[i].enabled = 1;
                userDefinedFields[i].id = 1 + i;
                userDefinedFields[i].name = String.Empty;
                userDefinedFields[i].required = 1;
            }

            return userDefinedFields;
        }

        public Constants.PERMISSION GetPermissionLevel(string username, string password, Constants.PERMISSION_OBJECT permissionObject)
        {
            // Grants the combined READ, CUD and EXECUTE flags for every permission object.
            return Constants.PERMISSION.READ | Constants.PERMISSION.CUD | Constants.PERMISSION.EXECUTE;
        }

        /// <summary>
        /// A fixed address, whatever address was passed to IsWebServiceAvailable.
        /// </summary>
        public string EndPointAddress { get { return "https://10.113.25.11"; } }



        /// <summary>
        /// The first call builds ten events stamped with that call's current time; every call
        /// returns only event 0.
        /// </summary>
        public Event[] GetLatestEvent(string username, string password)
        {

            int i = 0;
            List<Event> events = new List<Event>();
            // populate if empty
            if (_events == null)
            {
                _events = new Event[10];
                for (; i < 10; ++i)
                {
                    _events[i] = new Event();
                    _events[i].id = i;
                    _events[i].deviceAddress = String.Format("device {0}", i);
                    _events[i].timeStamp = DateTime.Now.ToString();
                }
            }

            events.Add(_events[0]);

            return events.ToArray();
        }

        public Event[] GetHistoricalEvents(string username, string password, int id)
        {
            List<Event> events = new List<Event>();

            // Walks back at most 50 ids from id, newest first: id 7 gives min 0 and returns events
            // 7 down to 0, eight in all.
            int min = (id > 50) ? (id - 50) : 0;

            if (min < 0)
            {
                min = 0;
            }

            for (int i = id; i >= min; --i)
            {
                events.Add(_events[i]);
            }

            return events.ToArray();
        }

        public Event[] GetNewEvents(string username, string password, int id)
        {
            List<Event> events = new List<Event>();

            // Guards the increment at int.MaxValue; id 3 gives next 4, which is below 10, so event
            // 4 is returned, while id 9 gives next 10 and an empty array.
            int next = (id == int.MaxValue) ? (id) : (id + 1);
            if (next < _events.Length)
            {
                events.Add(_events[++id]);
            }

            return events.ToArray();
        }

        public Device[] GetDevices(string username, string password, int count, int offset)
        {
            return new Device[1];
        }

        public int AddAccessGroup(string userName, string password, AccessGroup accessGroup)
        {
            return 0;
        }

        public int DeleteAccessGroup(string username, string password, int id)
        {
            return 0;
        }

        public AccessGroup[] GetAccessGroups(string username, string password, int count, int offset)
        {
            return new AccessGroup[1];
        }

        public string GetSessionKey(string username, string password)
        {
            // A fixed session key, whatever credentials are passed.
            return "129874356";
        }
        
        public int? DeleteUser(string username, string password, int userId)
        {
            return 0;
        }
        public RevisionStatus AddUser(string username, string password, User user)
        {
            return new RevisionStatus();
        }

        public int? DeleteCard(string username, string password, int cardId) 
        {
            // The card calls return 1, unlike the 0 returned by most other add, modify and delete
            // calls here.
            return 1;
        }

        public int? AddCard(string username, string password, Card card)
        {
            return 1;
        }

        public int? ModifyCard(string username, string password, Card card)
        {
            return 1;
        }

        #region EOLConfig

       
        public EOLConfig[] GetEOLConfig(string username, string password)
        {
            return new EOLConfig[1] { new EOLConfig() };
        }

        public int? ModifyEolConfig(string username, string password, EOLConfig eolConfig)
        {
            return 1;
        }
        #endregion EOLConfig

        public int GetMaxPinCount(string username, string password)
        {
            // A fixed maximum PIN count of 4.
            return 4;
        }

        public UsageStatistics[] GetUsageStatistics(string username, string password)
        {
            return new UsageStatistics[1];
        }

        public string GetLicenseCode()
        {
            // An empty license code.
            return string.Empty;
        }
        #endregion
    }
}
