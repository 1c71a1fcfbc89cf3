/*
 * Runs MSTest checks against the device reader REST endpoints through the same DevicesApi client
 * that DeviceTests holds. The tests expect the server to hold exactly the four readers in TestSet,
 * in id order. Each listing test fetches inside an empty catch, then asserts a non-null result,
 * checks the count and pairs the items by position with TestSet through Compare. Invoke and
 * GetFunctions override TestBase: Invoke sends a raw call through the client's invoker, and
 * GetFunctions lists the verb and path of both reader endpoints.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Api;
using Swagger.Client.Model;

namespace RestUnitTests
{
    [TestClass]
    public class ReaderTests : TestBase
    {
        /// <summary>
        /// Shares the instance held by DeviceTests instead of constructing another, so both classes
        /// use one client object and its base path.
        /// </summary>
        public static readonly DevicesApi DeviceApi = DeviceTests.DeviceApi;
        /// <summary>
        /// Expected readers, ids 6 to 9, with two per door (doors 4 and 5), one entry and one exit
        /// each. The tests index this list by position, so its order must match the order the
        /// server returns.
        /// </summary>
        public static readonly List<Reader> TestSet = new List<Reader>()
        {
            new Reader()
            {
                id = 6,
                name = "Reader 8888-1-1",
                doorId = 4,
                direction = "entry"
            },
            new Reader()
            {
                id = 7,
                name = "Reader 8888-1-2",
                doorId = 4,
                direction = "exit"
            },
            new Reader()
            {
                id = 8,
                name = "Reader 8888-2-1",
                doorId = 5,
                direction = "entry"
            },
            new Reader()
            {
                id = 9,
                name = "Reader 8888-2-2",
                doorId = 5,
                direction = "exit"
            }
        };

        /// <summary>
        /// Checks the two readers field by field. A null name or direction on obj1 raises
        /// NullReferenceException instead of a failed assertion.
        /// </summary>
        public static void Compare(Reader obj1, Reader obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
            Assert.IsTrue(obj1.doorId == obj2.doorId);
            Assert.IsTrue(obj1.direction.Equals(obj2.direction));
        }

        [TestMethod]
        public void TestGetReaders()
        {
            List<Reader> items = null;

            try
            {
                items = DeviceApi.getReaders();
            }
            catch
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == TestSet.Count);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a]);
        }

        [TestMethod]
        public void TestGetReaders_Limit()
        {
            TestIntegerParameter("GET", "/devices/readers", null, null, "limit", 1, 250);

            List<Reader> items = null;

            try
            {
                items = DeviceApi.getReaders(2);
            }
            catch
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == 2);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a]);
        }

        [TestMethod]
        public void TestGetReaders_Start()
        {
            TestIntegerParameter("GET", "/devices/readers", null, null, "start", 0);

            List<Reader> items = null;

            try
            {
                // TestSet[1].id is 7, and the expected result is readers 7, 8 and 9, so start acts
                // as an inclusive lower id and the comparison below shifts TestSet by one.
                items = DeviceApi.getReaders(null, TestSet[1].id);
            }
            catch
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == TestSet.Count - 1);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a + 1]);
        }

        [TestMethod]
        public void TestGetReaders_LimitAndStart()
        {
            List<Reader> items = null;

            try
            {
                // Limit 2 with start 7 should return readers 7 and 8, which are checked against
                // TestSet[1] and TestSet[2].
                items = DeviceApi.getReaders(2, TestSet[1].id);
            }
            catch
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == 2);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a + 1]);
        }

        [TestMethod]
        public void TestGetReader()
        {
            Reader item = null;

            try
            {
                item = DeviceApi.getReader(TestSet[2].id);
            }
            catch
            { }

            Assert.IsNotNull(item);
            Compare(item, TestSet[2]);
        }

        [TestMethod]
        public void TestGetReader_ItemNotFound()
        {
            // Id 1 is below every seeded reader id (6 to 9), so this lookup is expected to fail
            // with the not-found code.
            CatchErrorCode(() => { DeviceApi.getReader(1); }, NOT_FOUND_ERROR_CODE);
        }        

        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            // The invoker takes the base path first and the path before the verb, so the arguments
            // are reordered from this method's signature; the last two arguments are empty
            // dictionaries.
            return DeviceApi.getInvoker().invokeAPI(DeviceApi.getBasePath(), path, method, parameters, body, new Dictionary<string, string>() { }, new Dictionary<string, object>() { });
        }

        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            return new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("GET", "/devices/readers"), new KeyValuePair<string, string>("GET", "/devices/readers/{int}") };
        }
    }
}
