/*
 * Tests the door endpoints of the devices REST API against a fixed expected set of two doors,
 * using the DevicesApi instance read from DeviceTests. Typed client calls check listing, paging,
 * single lookup and state commands. Raw requests go through the Invoke override, which the
 * TestBase helpers call to send malformed or out-of-range parameters and check the returned error
 * code. GetFunctions lists the method and path pairs that the inherited invalid-method and
 * invalid-URL tests probe.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Api;
using Swagger.Client.Model;
using System;
using System.Collections.Generic;

namespace RestUnitTests
{
    /// <summary>
    /// Inherits TestInvalidMethods and TestInvalidURLs from TestBase, which run against the three
    /// pairs returned by GetFunctions.
    /// </summary>
    [TestClass]
    public class DoorTests : TestBase
    {
        // API instance
        private static DevicesApi DeviceApi = DeviceTests.DeviceApi;

        // Test set
        private static List<Door> TestSet = new List<Door>()
        {
            new Door() { id = 4, name = "Door 8888-1", state = "credential-required", readerTamper = false, auxTamper = false, rteTamper = false },
            new Door() { id = 5, name = "Door 8888-2", state = "credential-required", readerTamper = false, auxTamper = false, rteTamper = false },
        };

        // Test Methods
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            // Sends a raw request to the DevicesApi base path with empty header and form-parameter
            // dictionaries; the query parameters and body come straight from the TestBase helper
            // that called it.
            return DeviceApi.getInvoker().invokeAPI(DeviceApi.getBasePath(), path, method, parameters, body, new Dictionary<string, string>(), new Dictionary<string, object>());
        }
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            // Paths use the {int} placeholder, which TestBase replaces with 1 or with malformed
            // values; a path listed with only POST, like the state path, must reject GET, PUT and
            // DELETE with 405.
            return new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("GET", "/devices/doors"),
                new KeyValuePair<string, string>("GET", "/devices/doors/{int}"),
                new KeyValuePair<string, string>("POST", "/devices/doors/{int}/state")
            };
        }

        // Method to compare two door objects
        public static void Compare(Door obj1, Door obj2)
        {
            // Id and name must match exactly, but the two states are only required to be
            // non-empty, so a door whose state differs from the test set still passes.
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
            Assert.IsTrue(obj1.state != null && obj1.state.Length > 0);
            Assert.IsTrue(obj2.state != null && obj2.state.Length > 0);
        }

        // getDoors method tests
        [TestMethod]
        public void TestGetDoors()
        { 
            List<Door> doors = null;
            try
            {
                // Any exception is swallowed here, so a failed call shows up as the null assertion
                // below rather than as the original error.
                doors = DeviceApi.getDoors();
            } catch
            {
            }
            Assert.IsNotNull(doors);
            Assert.IsTrue(doors.Count == TestSet.Count);
            // Results are compared by position, so the server must return the doors in the same
            // order as TestSet.
            for (int i = 0; i < doors.Count; i++)
            {
                Compare(doors[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetDoors_Limit()
        {
            // Probes limit with the six malformed strings (400), then 0 (400), 1 and 250 (200) and
            // 251 (400), before the typed call below.
            TestIntegerParameter("GET", "/devices/doors", null, null, "limit",  1, 250);

            List<Door> doors = null;
            try
            {
                doors = DeviceApi.getDoors(limit: 1);
            }
            catch
            {
            }
            Assert.IsNotNull(doors);
            Assert.IsTrue(doors.Count == 1);
            for (int i = 0; i < doors.Count; i++)
            {
                Compare(doors[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetDoors_Start()
        {
            // Checks malformed values, then -1 (400) and 0 (200); no upper bound is tested.
            TestIntegerParameter("GET", "/devices/doors", null, null, "start", 0, null);

            List<Door> doors = null;
            try
            {
                // The assertions expect the list from start 5 to begin at the door with id 5 and
                // hold every door after it, which is why each result is matched to TestSet[i + 1].
                doors = DeviceApi.getDoors(start: 5);
            }
            catch
            {
            }
            Assert.IsNotNull(doors);
            Assert.IsTrue(doors.Count == TestSet.Count - 1);
            for (int i = 0; i < doors.Count; i++)
            {
                Compare(doors[i], TestSet[i + 1]);
            }
        }

        [TestMethod]
        public void TestGetDoors_LimitAndStart()
        {
            List<Door> doors = null;
            try
            {
                // With both set, exactly one door is expected, and it must be the second test-set
                // entry.
                doors = DeviceApi.getDoors(limit: 1, start: 5);
            }
            catch
            {
            }
            Assert.IsNotNull(doors);
            Assert.IsTrue(doors.Count == 1);
            for (int i = 0; i < doors.Count; i++)
            {
                Compare(doors[i], TestSet[i + 1]);
            }
        }

        // getDoor method tests
        [TestMethod]
        public void TestGetDoor()
        {
            Door ld = null;

            try
            {
                // Looks up id 5, which matches TestSet[1], not the entry at index 5.
                ld = DeviceApi.getDoor(5);
            }
            catch
            {
            }
            Assert.IsNotNull(ld);
            Compare(ld, TestSet[1]);
        }

        [TestMethod]
        public void TestGetDoor_ItemNotFound()
        {
            CatchErrorCode(delegate ()
            {
                // Id 1 is not in the test set, so the call must throw ApiException with
                // NOT_FOUND_ERROR_CODE; returning normally also fails the test.
                DeviceApi.getDoor(id: 1);
            }, NOT_FOUND_ERROR_CODE);
        }
        
        // setDoorState method tests
        [TestMethod]
        public void TestSetDoorState()
        {
            try
            {
                // Each variant has its own try block so one failing call does not skip the others;
                // the door is the first test-set entry, id 4.
                DeviceApi.setDoorState((int)TestSet[0].id, "grant-access");
            }
            catch
            {
                Assert.Fail("Unable to set door state.");
            }

            try
            {
                DeviceApi.setDoorState((int)TestSet[0].id, "grant-access", personId: 2);
            }
            catch
            {
                Assert.Fail("Unable to set door state.");
            }

            try
            {
                // cardNumber is passed as a string here, while the raw test below probes it as an
                // integer parameter.
                DeviceApi.setDoorState((int)TestSet[0].id, "grant-access", cardNumber: "4");
            }
            catch
            {
                Assert.Fail("Unable to set door state.");
            }
        }
        
        [TestMethod]
        public void TestSetDoorState_Command()
        {
            // A POST without the command parameter must be rejected with 400.
            TestErrorCode("POST", "/devices/doors/4/state", null, null, BAD_REQUEST_ERROR_CODE);

            string[] values = new string[] { "grant-access" };
            // Sends grant-access expecting 200 and grant-access_ expecting 400.
            TestEnumParameter("POST", "/devices/doors/4/state", null, null, "command", values);
        }

        [TestMethod]
        public void TestSetDoorState_PersonId()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["command"] = "grant-access";
            // TestErrorCode writes each probed value into this same dictionary, so command stays
            // set on every request and personId keeps the last malformed value until the next line
            // overwrites it with 4.
            TestIntegerParameter("POST", "/devices/doors/4/state", parameters, null, "personId");

            // A well-formed personId of 4 is expected to yield 500 rather than success.
            TestErrorCode("POST", "/devices/doors/4/state", parameters, null, "personId", "4", WEB_SERVICE_ERROR_CODE);
        }

        [TestMethod]
        public void TestSetDoorState_CardNumber()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["command"] = "grant-access";
            TestIntegerParameter("POST", "/devices/doors/4/state", parameters, null, "cardNumber");

            // Same pattern with cardNumber 6, also expected to yield 500.
            TestErrorCode("POST", "/devices/doors/4/state", parameters, null, "cardNumber", "6", WEB_SERVICE_ERROR_CODE);
        }

        [TestMethod]
        public void TestSetDoorState_ItemNotFound()
        {
            CatchErrorCode(delegate ()
            {
                // Unknown door id 1 must give NOT_FOUND_ERROR_CODE for the state command too.
                DeviceApi.setDoorState(1, "grant-access");
            }, NOT_FOUND_ERROR_CODE);
        }
    }
}
