/*
 * Checks the devices REST endpoints against a fixed list of 16 expected devices. Each test calls
 * the shared DevicesApi client and compares the returned list or single device with TestSet,
 * position by position, so the server has to return the same devices in the same order. The Invoke
 * and GetFunctions overrides give TestBase a way to send raw requests and a list of method and
 * path pairs to exercise. The limit and start tests first hand one parameter to
 * TestIntegerParameter, then check a concrete paged call.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;

using Swagger.Client.Api;
using Swagger.Client.Client;
using Swagger.Client.Model;

namespace RestUnitTests
{
    [TestClass]
    public class DeviceTests : TestBase
    {
        /// <summary>
        /// One static client, built once from Environment.Instance.BasePath. ReaderGroupTests
        /// reuses this same instance instead of creating its own.
        /// </summary>
        public static readonly DevicesApi DeviceApi = new DevicesApi(Environment.Instance.BasePath);

        /// <summary>
        /// Expected devices in server order, with ids 1 to 16, so TestSet[k].id is k + 1. The
        /// paging tests depend on this when they turn an index into a start id.
        /// </summary>
        public static readonly List<Device> TestSet = new List<Device>
        {
            new Device() { id = 1, name = "Controller (1)" },
            new Device() { id = 2, name = "Video Devices" },
            new Device() { id = 3, name = "Door Controller 8888" },
            new Device() { id = 4, name = "Door 8888-1" },
            new Device() { id = 5, name = "Door 8888-2" },
            new Device() { id = 6, name = "Reader 8888-1-1" },
            new Device() { id = 7, name = "Reader 8888-1-2" },
            new Device() { id = 8, name = "Reader 8888-2-1" },
            new Device() { id = 9, name = "Reader 8888-2-2" },
            new Device() { id = 10, name = "Compass Controller" },
            new Device() { id = 11, name = "Input (11)" },
            new Device() { id = 12, name = "Input (12)" },
            new Device() { id = 13, name = "Input (13)" },
            new Device() { id = 14, name = "Input (14)" },
            new Device() { id = 15, name = "Output (15)" },
            new Device() { id = 16, name = "Output (16)" },
        };


        /// <summary>
        /// Sends a raw request through the client's invoker, using the same base path as the typed
        /// calls. invokeAPI takes path before method, the reverse of this override's order, and
        /// gets fresh empty dictionaries for its last two arguments.
        /// </summary>
        protected override Object Invoke(string method, string path, Dictionary<String, String> parameters, Object body)
        {
            return DeviceApi.getInvoker().invokeAPI(DeviceApi.getBasePath(), path, method, parameters, body, new Dictionary<String, String>(), new Dictionary<String, Object>());
        }

        /// <summary>
        /// Gives TestBase both list and single-item routes as method and path pairs, with the
        /// literal placeholder {int} standing for an id.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            // testable function, REST request timeout parameter
            return new List<KeyValuePair<string, string>>
            {
                // URI of device list
                new KeyValuePair<string, string>("GET", "/devices"),
                
                // URI of device  by index
                new KeyValuePair<string, string>("GET", "/devices/{int}"),
            };
        }

        /// <summary>
        /// Compare to devices field to field.
        /// </summary>
        /// <param name="obj1">Device</param>
        /// <param name="obj2">Device</param>
        public static void Compare(Device obj1, Device obj2)
        {
            // obj1 is the returned device and obj2 the expected one. If the returned name is null,
            // Equals throws NullReferenceException rather than failing an assertion.
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
        }

        /// <summary>
        /// Getting list of devices
        /// </summary>
        [TestMethod]
        public void TestGetDevices()
        {
            List<Device> result = null;
            // Any exception from the call is swallowed, so a failed request shows up as the
            // null-result assertion below.
            try
            {
                result = DeviceApi.getDevices();
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            // Equal counts are required before the loop, so every expected device is checked and
            // indexing TestSet cannot go out of range.
            Assert.IsTrue(result.Count == TestSet.Count);

            for (int i = 0; i < result.Count; i++)
            {
                // Comparing by index means any reordering on the server fails the test, even when
                // the set of devices is the same.
                Compare(result[i], TestSet[i]);
            }
        }

        /// <summary>
        /// Getting list of devices (limit)
        /// </summary>
        [TestMethod]
        public void TestGetDevices_Limit()
        {
            // internal API doesn't have limit or start in the path
            TestIntegerParameter("GET", "/devices", null, null, "limit", 1, 250);

            List<Device> result = null;
            try
            {
                // With limit 4 and no start, the first four devices (ids 1 to 4) are expected.
                result = DeviceApi.getDevices(4);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Assert.IsTrue(result.Count == 4);
            
            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i]);
            }
        }

        /// <summary>
        /// Getting list of devices (start)
        /// </summary>
        [TestMethod]
        public void TestGetDevices_Start()
        {
            // internal API doesn't have limit or start in the path
            TestIntegerParameter("GET", "/devices", null, null, "start", 0);

            List<Device> result = null;
            try
            {
                // Start is passed as an id, not an index: TestSet[1].id is 2, so 15 devices (ids 2
                // to 16) are expected, each matched against TestSet[i + 1].
                result = DeviceApi.getDevices(null, TestSet[1].id);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Assert.IsTrue(result.Count == TestSet.Count - 1);

            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i + 1]);
            }
        }

        /// <summary>
        /// Getting list of devices (limit/start)
        /// </summary>
        [TestMethod]
        public void TestGetDevices_LimitAndStart()
        {
            List<Device> result = null;
            try
            {
                // Limit 4 with start TestSet[2].id = 3 should return ids 3, 4, 5 and 6, which the
                // loop matches against TestSet[2] through TestSet[5].
                result = DeviceApi.getDevices(4, TestSet[2].id);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Assert.IsTrue(result.Count == 4);

            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i + 2]);
            }
        }

        /// <summary>
        /// Getting single device
        /// </summary>
        [TestMethod]
        public void TestGetDevice()
        {
            Device result = null;
            try
            {
                // Asks for id 3, which is TestSet[2], "Door Controller 8888".
                result = DeviceApi.getDevice(TestSet[2].id);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Compare(result, TestSet[2]);
        }

        /// <summary>
        /// Getting single device (item not found)
        /// </summary>
        [TestMethod]
        public void TestGetDevice_ItemNotFound()
        {
            // Id 1000 is outside the expected ids 1 to 16, so the call has to fail with
            // NOT_FOUND_ERROR_CODE, which CatchErrorCode checks.
            CatchErrorCode(() => DeviceApi.getDevice(1000), NOT_FOUND_ERROR_CODE);
        }
    }
}
