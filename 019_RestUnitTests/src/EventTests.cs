/*
 * Integration tests for an events REST endpoint, run against a live service through the generated
 * Swagger client. Class setup posts one custom event, takes the id it returns as an anchor, then
 * triggers eight grant-access door actions through the devices API. From that anchor it builds an
 * expected list of nine events, newest first, and derives filtered sublists from it. Each test
 * queries by limit, start, type, person or device, or fetches one event, and checks the results
 * position by position with Compare. The tests depend on the shared static state set up once per
 * class, so they assume nothing else writes events between setup and the queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Swagger.Client.Api;
using Swagger.Client.Client;
using Swagger.Client.Model;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Threading;

namespace RestUnitTests
{
    /// <summary>
    /// Expected results are keyed to ids relative to eventOffset, because the event log is never
    /// reset between runs.
    /// </summary>
    [TestClass]
    public class EventTests : TestBase
    {
        /// <summary>
        /// Expected events in the order the service is assumed to return them, highest id first:
        /// TestSet[0] is eventOffset+8 and TestSet[8] is the custom event at eventOffset.
        /// </summary>
        private static List<Swagger.Client.Model.Event> TestSet = null ;
        /// <summary>
        /// The five filtered lists below hold references into TestSet, not copies, and keep
        /// TestSet's newest-first order.
        /// </summary>
        private static List<Swagger.Client.Model.Event> TestSetType = null;
        private static List<Swagger.Client.Model.Event> TestSetPersonId = null;
        private static List<Swagger.Client.Model.Event> TestSetDeviceId = null;
        private static List<Swagger.Client.Model.Event> TestSetTypePersonIdDeviceId = null;
        private static List<Swagger.Client.Model.Event> TestSetPersonIdDeviceId = null;

        /// <summary>
        /// Id returned by addEvent for the setup's custom event; every expected id is this value
        /// plus 0 to 8, and int? arithmetic keeps the result null if this is null.
        /// </summary>
        private static int? eventOffset = null;

        /// <summary>
        /// These three values match the type, personId and deviceId fields written into the
        /// expected events in SetupTests, so filter queries line up with the sublists.
        /// </summary>
        private static int TEST_EVENT_ID = 5824;   // "Door Momentarily Unlocked"
        private static int TEST_PERSON_ID = 2;     // "L1, F1 M1"
        private static int TEST_DEVICE_ID = 5;     // "Door 8888-2"

        /// <summary>
        /// Built once from the environment's base path and shared by all tests and helpers in this
        /// class.
        /// </summary>
        public static readonly EventsApi EventsApi = new EventsApi(RestUnitTests.Environment.Instance.BasePath);
        /// <summary>
        /// Reuses the devices client from DeviceTests, so door actions go to the same service
        /// instance the event queries read.
        /// </summary>
        public static readonly DevicesApi DeviceApi = DeviceTests.DeviceApi;


        /// <summary>
        /// Sends a raw request through the events client's own invoker and base path, with two
        /// empty dictionaries for the remaining invokeAPI arguments, so TestBase helpers can
        /// exercise paths directly.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters,
                                         object body)
        {
            return EventsApi.getInvoker().invokeAPI(EventsApi.getBasePath(), path, method, parameters, body,
                                                    new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        /// <summary>
        /// Gets the functions.
        /// </summary>
        /// <returns></returns>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            // Method and path pairs for the three event endpoints, handed to TestBase.
            return new List<KeyValuePair<string, string>>()
                       {
                           new KeyValuePair<string, string>("GET", "/events"),
                           new KeyValuePair<string, string>("POST", "/events"),
                           new KeyValuePair<string, string>("GET", "/events/{int}")
                       };
        }

        /// <summary>
        /// Prints both events, then asserts field by field; obj1 is the actual event and obj2 the
        /// expected one.
        /// </summary>
        public static void Compare(Swagger.Client.Model.Event obj1, Swagger.Client.Model.Event obj2)
        {
            Console.WriteLine("obj1.id = {0}, obj1.type = {1}, obj1.description = {2}, obj1.personId = {3}, obj1.personName = {4}, obj1.deviceId = {5}, obj1.deviceName = {6}, obj1.timestamp = {7}",
                obj1.id, obj1.type, obj1.description, obj1.personId, obj1.personName, obj1.deviceId, obj1.deviceName, obj1.timestamp);
            Console.WriteLine("obj2.id = {0}, obj2.type = {1}, obj2.description = {2}, obj2.personId = {3}, obj2.personName = {4}, obj2.deviceId = {5}, obj2.deviceName = {6}, obj2.timestamp = {7}",
                obj2.id, obj2.type, obj2.description, obj2.personId, obj2.personName, obj2.deviceId, obj2.deviceName, obj2.timestamp);
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.type == obj2.type);
            // Equals is called on obj1's strings, so a null description, personName or deviceName
            // in the actual event throws rather than failing the assertion.
            Assert.IsTrue(obj1.description.Equals(obj2.description));
            Assert.IsTrue(obj1.personId == obj2.personId);
            Assert.IsTrue(obj1.personName.Equals(obj2.personName));
            Assert.IsTrue(obj1.deviceId == obj2.deviceId);
            Assert.IsTrue(obj1.deviceName.Equals(obj2.deviceName));
            // Expected events all carry the custom event's timestamp, so this only checks that
            // each actual event is no earlier than the anchor event.
            Assert.IsTrue(obj1.timestamp >= obj2.timestamp);
        }

        #region Event SetupTests

        /// <summary>
        /// Runs once before any test; an exception from CreateCustomEvent or a failed assertion
        /// here stops the whole class.
        /// </summary>
        [ClassInitialize()]
        public static void SetupTests(TestContext context)
        {
            // create an "event" to account for the fact that this is a log file and can't be reset
            eventOffset = CreateCustomEvent("event description", "person description", "device description");

            Swagger.Client.Model.Event customEvent = null;
            // Exceptions are swallowed so the failure shows up as the null assertion just below.
            try
            {
                // Reading the event back provides the server-assigned timestamp that every
                // expected event reuses.
                customEvent = EventsApi.getEvent(eventOffset);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(customEvent);

            // Entries are added from eventOffset+8 down to eventOffset, so list index i
            // corresponds to id eventOffset+8-i.
            List<Swagger.Client.Model.Event> temp = new List<Swagger.Client.Model.Event>();

            // Create the test set
            // identical events, different devices
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 8,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 2,
                personName = "L1, F1 M1",
                deviceId = 5,
                deviceName = "Door 8888-2",
                timestamp = customEvent.timestamp
            });
            // Id +7 pairs person 2 with door 4, matching the seventh grant-access call (door 4,
            // person 2) below.
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 7,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 2,
                personName = "L1, F1 M1",
                deviceId = 4,
                deviceName = "Door 8888-1",
                timestamp = customEvent.timestamp
            });

            // identical events, different persons
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 6,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 1,
                personName = "Administrator",
                deviceId = 5,
                deviceName = "Door 8888-2",
                timestamp = customEvent.timestamp
            });
            // Id +5 is the fifth door action, door 4 and person 1, the start of the second round
            // of four.
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 5,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 1,
                personName = "Administrator",
                deviceId = 4,
                deviceName = "Door 8888-1",
                timestamp = customEvent.timestamp
            });

            // same person, 2 devices
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 4,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 2,
                personName = "L1, F1 M1",
                deviceId = 5,
                deviceName = "Door 8888-2",
                timestamp = customEvent.timestamp
            });
            // Ids +3 and +4 come from the first round's person 2 calls on doors 4 and 5.
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 3,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 2,
                personName = "L1, F1 M1",
                deviceId = 4,
                deviceName = "Door 8888-1",
                timestamp = customEvent.timestamp
            });


            // same device, 2 persons
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 2,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 1,
                personName = "Administrator",
                deviceId = 5,
                deviceName = "Door 8888-2",
                timestamp = customEvent.timestamp
            });
            // Id +1 is the very first door action after the custom event (door 4, person 1); this
            // assumes each grant-access call logs exactly one event with consecutive ids.
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset + 1,
                type = 5824,
                description = "Door Momentarily Unlocked",
                personId = 1,
                personName = "Administrator",
                deviceId = 4,
                deviceName = "Door 8888-1",
                timestamp = customEvent.timestamp
            });

            // the custom event
            temp.Add(new Swagger.Client.Model.Event()
            {
                id = eventOffset,
                type = 14591,
                description = "event description",
                personId = 0,
                personName = "person description",
                deviceId = 0,
                deviceName = "device description",
                timestamp = customEvent.timestamp
            });
            // The custom event sits last, at index 8, since it has the lowest id.
            TestSet = temp;
            // All eight door events share type 5824; only the custom event, type 14591, is left
            // out.
            TestSetType = new List<Swagger.Client.Model.Event>()
                {
                    TestSet[0],
                    TestSet[1],
                    TestSet[2],
                    TestSet[3],
                    TestSet[4],
                    TestSet[5],
                    TestSet[6],
                    TestSet[7]
                };

            // Indices 0, 1, 4 and 5 are the person 2 events (ids +8, +7, +4, +3).
            TestSetPersonId = new List<Swagger.Client.Model.Event>()
            {
                    TestSet[0],
                    TestSet[1],
                    TestSet[4],
                    TestSet[5]
            };

            // Indices 0, 2, 4 and 6 are the device 5 events (ids +8, +6, +4, +2).
            TestSetDeviceId = new List<Swagger.Client.Model.Event>()
            {
                    TestSet[0],
                    TestSet[2],
                    TestSet[4],
                    TestSet[6]
            };

            // Only ids +8 and +4 combine type 5824, person 2 and device 5.
            TestSetTypePersonIdDeviceId = new List<Swagger.Client.Model.Event>()
            {
                    TestSet[0],
                    TestSet[4]
            };

            // Same two entries as the type, person and device list, because every door event has
            // type 5824 and the type filter removes nothing further.
            TestSetPersonIdDeviceId = new List<Swagger.Client.Model.Event>()
            {
                    TestSet[0],
                    TestSet[4]
            };

            // Create four sets of identical events, each event has a different timestamp
            // 1)  "Door Momentarily Unlocked" on Door 8888-1, person Administrator
            // 2)  "Door Momentarily Unlocked" on Door 8888-2, person Administrator
            // 3)  "Door Momentarily Unlocked" on Door 8888-1, person L1, F1 M1
            // 4)  "Door Momentarily Unlocked" on Door 8888-2, person L1, F1 M1
            CreateGrantAccessEvent(4, 1, "");
            // The door, person pairs in these eight calls must stay in this order, or the ids
            // baked into TestSet no longer match.
            Thread.Sleep(WEB_SERVICE_ERROR_CODE);
            CreateGrantAccessEvent(5, 1, "");
            Thread.Sleep(5000); // so that test 'TestGetEvents_LimitAndStart passes
            CreateGrantAccessEvent(4, 2, "");
            Thread.Sleep(WEB_SERVICE_ERROR_CODE);
            CreateGrantAccessEvent(5, 2, "");
            // The second round below repeats the same four calls, producing ids +5 to +8.
            Thread.Sleep(2000);
            
            CreateGrantAccessEvent(4, 1, "");
            Thread.Sleep(WEB_SERVICE_ERROR_CODE);
            CreateGrantAccessEvent(5, 1, "");
            Thread.Sleep(5000);
            CreateGrantAccessEvent(4, 2, "");
            Thread.Sleep(WEB_SERVICE_ERROR_CODE);
            CreateGrantAccessEvent(5, 2, "");
            Thread.Sleep(2000);
        }
        #endregion

        #region Event getEvents Tests

        /// <summary>
        /// Gets the events.
        /// </summary>
        [TestMethod]
        public void TestGetEvents()
        {
            List<Swagger.Client.Model.Event> events = null;
            // Reading the whole log with no filters; any exception becomes a null list and fails
            // the next assertion.
            try
            {
                events = EventsApi.getEvents();
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            // Only the first nine entries are compared, so older log entries after them are
            // allowed.
            Assert.IsTrue(events.Count >= TestSet.Count);
            for (int i = 0; i < TestSet.Count; i++)
            {
                Compare(events[i], TestSet[i]);
            }
        }

        /// <summary>
        /// get events tests Limit
        /// </summary>
        [TestMethod]
        public void TestGetEvents_Limit()
        {
            // Runs TestBase's integer check on the limit parameter before the functional query.
            TestIntegerParameter("GET", "/events", null, null, "limit", 1, WEB_SERVICE_ERROR_CODE);
            int limit = TestSet.Count;
            List<Swagger.Client.Model.Event> events = null;
            try
            {
                events = EventsApi.getEvents(limit);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            // With limit 9 the service must return exactly the nine setup events, newest first.
            Assert.IsTrue(events.Count == limit);
            for (int i = 0; i < events.Count; i++)
            {
                Compare(events[i], TestSet[i]);
            }
        }

            /// <summary>
            /// get events tests start
            /// </summary>
        [TestMethod]
        public void TestGetEvents_Start()
        {
            // Runs TestBase's integer check on the start parameter, here with 0 and null for the
            // last two arguments.
            TestIntegerParameter("GET", "/events", null, null, "start", 0 , null);

            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Start is an event id: from eventOffset+2 the results run downward through +1 and
                // eventOffset.
                events = EventsApi.getEvents(null, eventOffset + 2);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            for (int i = 0; i < 3; i++)
            {
                // With nine entries, 9 - (1 + 2) + i gives indices 6, 7 and 8, the events with ids
                // +2, +1 and +0.
                Compare(events[i], TestSet[TestSet.Count - (1 + 2) + i]);
            }
        }

        /// <summary>
        /// get events tests Limit and Start
        /// </summary>
        [TestMethod]
        public void TestGetEvents_LimitAndStart()
        {
            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Limit 3 from start eventOffset+2 must yield exactly ids +2, +1 and +0; asking
                // for more would run past the oldest setup event into earlier log entries.
                events = EventsApi.getEvents(3, eventOffset + 2);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count == 3);
            for (int i = 0; i < events.Count; i++)
            {
                Compare(events[i], TestSet[TestSet.Count - (1 + 2) + i]);
            }
        }

        /// <summary>
        /// get events tests type
        /// </summary>
        [TestMethod]
        public void TestGetEvents_Type()
        {
            TestIntegerParameter("GET", "/events", null, null, "type");

            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Arguments are positional: limit, start, an unset third parameter, then type.
                events = EventsApi.getEvents(null, null, null, TEST_EVENT_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            // The comparison covers only the first eight results, so older events of the same type
            // may follow.
            Assert.IsTrue(events.Count >= TestSetType.Count);
            for (int i = 0; i < TestSetType.Count; i++)
            {
                Compare(events[i], TestSetType[i]);
            }
        }

        /// <summary>
        /// get events tests personId
        /// </summary>
        [TestMethod]
        public void TestGetEvents_PersonId()
        {
            TestIntegerParameter("GET", "/events", null, null, "personId");

            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Person filter is the fifth argument; expected ids are +8, +7, +4 and +3.
                events = EventsApi.getEvents(null, null, null, null, TEST_PERSON_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count >= TestSetPersonId.Count);
            for (int i = 0; i < TestSetPersonId.Count; i++)
            {
                Compare(events[i], TestSetPersonId[i]);
            }
        }

        /// <summary>
        /// get events tests deviceId
        /// </summary>
        [TestMethod]
        public void TestGetEvents_DeviceId()
        {
            TestIntegerParameter("GET", "/events", null, null, "deviceId");

            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Device filter is the sixth argument; expected ids are +8, +6, +4 and +2.
                events = EventsApi.getEvents(null, null, null, null, null, TEST_DEVICE_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count >= TestSetDeviceId.Count);
            for (int i = 0; i < TestSetDeviceId.Count; i++)
            {
                Compare(events[i], TestSetDeviceId[i]);
            }
        }

        /// <summary>
        /// get events tests type and personId and device Id
        /// </summary>
        [TestMethod]
        public void TestGetEvents_TypePersonIdDeviceId()
        {
            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // All three filters together should match ids +8 and +4 first.
                events = EventsApi.getEvents(null, null, null, TEST_EVENT_ID, TEST_PERSON_ID, TEST_DEVICE_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count >= TestSetTypePersonIdDeviceId.Count);
            for (int i = 0; i < TestSetTypePersonIdDeviceId.Count; i++)
            {
                Compare(events[i], TestSetTypePersonIdDeviceId[i]);
            }
        }

        /// <summary>
        /// get events tests person id and device Id
        /// </summary>
        [TestMethod]
        public void TestGetEvents_PersonIdDeviceId()
        {
            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Person and device without type should give the same leading pair as the
                // three-filter query.
                events = EventsApi.getEvents(null, null, null, null, TEST_PERSON_ID, TEST_DEVICE_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count >= TestSetPersonIdDeviceId.Count);
            for (int i = 0; i < TestSetPersonIdDeviceId.Count; i++)
            {
                Compare(events[i], TestSetPersonIdDeviceId[i]);
            }
        }

        /// <summary>
        /// get events tests type and PersonId and device Id and limit
        /// </summary>
        [TestMethod]
        public void TestGetEvents_TypePersonIdDeviceIdLimit()
        {
            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Limit 1 with all three filters returns only the newest match, id +8.
                events = EventsApi.getEvents(1, null, null, TEST_EVENT_ID, TEST_PERSON_ID, TEST_DEVICE_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count == 1);
            for (int i = 0; i < events.Count; i++)
            {
                Compare(events[i], TestSetTypePersonIdDeviceId[i]);
            }
        }

        /// <summary>
        /// get events tests Type and PersonId and deviceId and limit and offset
        /// </summary>
        [TestMethod]
        public void TestGetEvents_TypePersonIdDeviceIdLimitOffset()
        {
            List<Swagger.Client.Model.Event> events = null;
            try
            {
                // Start set to the second match's id (+4) with limit 1 should return that event
                // itself, so start is inclusive.
                events = EventsApi.getEvents(1, TestSetTypePersonIdDeviceId[1].id, null, TEST_EVENT_ID, TEST_PERSON_ID, TEST_DEVICE_ID);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(events);
            Assert.IsTrue(events.Count == 1);
            for (int i = 0; i < events.Count; i++)
            {
                // Offsetting the index by 1 compares against TestSetTypePersonIdDeviceId[1], the
                // id +4 event.
                Compare(events[i], TestSetTypePersonIdDeviceId[1+i]);
            }
        }
        #endregion


        #region Event adEvent Tests

        /// <summary>
        /// Adds the custom event.
        /// </summary>
        [TestMethod]
        public void TestAddCustomEvent()
        {
            Swagger.Client.Model.Event customEvent = null;
            try
            {
                // The custom event was added in SetupTests; this only reads it back and checks it
                // against TestSet's last entry.
                customEvent = EventsApi.getEvent(eventOffset);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(customEvent);
            Compare(customEvent, TestSet[TestSet.Count - 1]);
        }

        /// <summary>
        /// Adds the custom event with invalid data.
        /// </summary>
        [TestMethod]
        public void TestAddCustomEvent_InvalidData()
        {
            // A null description with empty person and device descriptions must be rejected with
            // the bad-request code.
            CustomEvent body = new CustomEvent();
            body.description = null;
            body.personDescription = "";
            body.deviceDescription = "";

            CatchErrorCode(() => {
                EventsApi.addEvent(body);
            }, BAD_REQUEST_ERROR_CODE);
        }
        #endregion

        #region TestHelpers

        /// <summary>
        /// Posts a custom event and returns the id the service assigns; on any exception
        /// Assert.Fail throws, so a returned value always comes from a completed addEvent call.
        /// </summary>
        public static int? CreateCustomEvent(string eventDesc, string personDesc, string devString)
        {
            CustomEvent customEvent = new CustomEvent();
            customEvent.description = eventDesc;
            customEvent.personDescription = personDesc;
            customEvent.deviceDescription = devString;
            int? eventOffset = null;
            try
            {
                eventOffset = EventsApi.addEvent(customEvent);
            }
            catch
            {
                Assert.Fail("Unable to create custom Event.");
            }
            return eventOffset;
        }

        /// <summary>
        /// Grants access on a door for a person through the devices API, with an empty card number
        /// from every caller here, which logs the event the setup counts on.
        /// </summary>
        public static void CreateGrantAccessEvent(int door, int personId, string cardNumber)
        {
            try
            {
                DeviceApi.setDoorState(door, "grant-access", personId, cardNumber);
            }
            catch
            {
                Assert.Fail("Unable to create GtantAccess Event.");
            }

        }
        #endregion


        #region Events getEvent Tests

        /// <summary>
        /// Gets the event.
        /// </summary>
        [TestMethod]
        public void TestGetEvent()
        {
            Swagger.Client.Model.Event customEvent = null;
            try
            {
                // eventOffset+2 is the second door action (door 5, person 1), expected at index 9
                // - 3 = 6.
                customEvent = EventsApi.getEvent(eventOffset + 2);
            }
            catch { /*ignored*/ }
            Assert.IsNotNull(customEvent);
            Compare(customEvent, TestSet[TestSet.Count - (1 + 2)]);
        }

        /// <summary>
        /// Gets the event errors.
        /// </summary>
        [TestMethod]
        public void TestGetEvent_ItemNotFound()
        {
            CatchErrorCode(() => {
                // eventOffset + 9 is one past the highest id setup expects, so it should not exist
                // yet and must return the not-found code.
                EventsApi.getEvent(eventOffset + TestSet.Count);
            }, NOT_FOUND_ERROR_CODE);
        }
        #endregion
    }
}
