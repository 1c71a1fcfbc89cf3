/*
 * Checks the reader-group REST endpoints under /devices/readers/groups against four expected
 * groups. There is no separate client: the DevicesApi instance from DeviceTests handles both typed
 * calls and raw requests. Tests compare results with TestSet by index. Because the expected ids
 * are 1, 3, 4 and 5, id and index differ, and the start and not-found cases depend on that gap.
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
    public class ReaderGroupTests : TestBase
    {
        /// <summary>
        /// Reading DeviceTests.DeviceApi runs DeviceTests' static initializer if it has not run
        /// yet, so both classes share one client object.
        /// </summary>
        public static readonly DevicesApi DeviceApi = DeviceTests.DeviceApi;

        /// <summary>
        /// Expected reader groups in server order. Id 2 is absent, so from index 1 onward
        /// TestSet[k].id is k + 2.
        /// </summary>
        public static readonly List<ReaderGroup> TestSet = new List<ReaderGroup>
        {
            new ReaderGroup() { id = 1, name = "Reader group 1" },
            new ReaderGroup() { id = 3, name = "Reader group 3" },
            new ReaderGroup() { id = 4, name = "Reader group 4" },
            new ReaderGroup() { id = 5, name = "Reader group 5" },
        };

        /// <summary>
        /// Sends raw requests through the shared devices client and its base path, with path before
        /// method and empty dictionaries for the last two invokeAPI arguments.
        /// </summary>
        protected override Object Invoke(string method, string path, Dictionary<String, String> parameters, Object body)
        {
            return DeviceApi.getInvoker().invokeAPI(DeviceApi.getBasePath(), path, method, parameters, body, new Dictionary<String, String>(), new Dictionary<String, Object>());
        }

        /// <summary>
        /// Reader-group routes for TestBase; {int} marks the id position.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            // testable function, REST request timeout parameter
            return new List<KeyValuePair<string, string>>
            {
                // URI of reader group list
                new KeyValuePair<string, string>("GET", "/devices/readers/groups"),
                
                // URI of reader group  by index
                new KeyValuePair<string, string>("GET", "/devices/readers/groups/{int}"),
            };
        }

        /// <summary>
        /// Compare to reader groups field to field.
        /// </summary>
        /// <param name="obj1">Reader Group</param>
        /// <param name="obj2">Reader Group</param>
        public static void Compare(ReaderGroup obj1, ReaderGroup obj2)
        {
            // obj1 is the returned group and obj2 the expected one. A null returned name throws
            // NullReferenceException in Equals.
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
        }

        /// <summary>
        /// Getting list of reader groups
        /// </summary>
        [TestMethod]
        public void TestGetReaderGroups()
        {
            List<ReaderGroup> result = null;
            // Exceptions from the call are discarded, so a failure surfaces as the null-result
            // assertion.
            try
            {
                result = DeviceApi.getReaderGroups();
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            // The counts must match before indexing TestSet in the loop.
            Assert.IsTrue(result.Count == TestSet.Count);

            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i]);
            }
        }

        /// <summary>
        /// Getting list of reader groups (limit)
        /// </summary>
        [TestMethod]
        public void TestGetReaderGroups_Limit()
        {
            // internal API doesn't have limit or start in the path
            TestIntegerParameter("GET", "/devices/readers/groups", null, null, "limit", 1, 250);

            List<ReaderGroup> result = null;
            try
            {
                // Limit 2 should return the first two groups, ids 1 and 3.
                result = DeviceApi.getReaderGroups(2);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Assert.IsTrue(result.Count == 2);
            
            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i]);
            }
        }

        /// <summary>
        /// Getting list of reader groups (start)
        /// </summary>
        [TestMethod]
        public void TestGetReaderGroups_Start()
        {
            // internal API doesn't have limit or start in the path
            TestIntegerParameter("GET", "/devices/readers/groups", null, null, "start", 0);

            List<ReaderGroup> result = null;
            try
            {
                // Start is TestSet[1].id, which is 3, not 2. Three groups (ids 3, 4 and 5) are
                // expected, matched against TestSet[i + 1].
                result = DeviceApi.getReaderGroups(null, TestSet[1].id);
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
        /// Getting list of reader groups (limit/start)
        /// </summary>
        [TestMethod]
        public void TestGetReaderGroups_LimitAndStart()
        {
            List<ReaderGroup> result = null;
            try
            {
                // Limit 2 from start id 3 should return ids 3 and 4.
                result = DeviceApi.getReaderGroups(2, TestSet[1].id);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Assert.IsTrue(result.Count == 2);

            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i + 1]);
            }
        }

        /// <summary>
        /// Getting single reader group
        /// </summary>
        [TestMethod]
        public void TestGetReaderGroup()
        {
            ReaderGroup result = null;
            try
            {
                // Index 2 holds id 4, so this requests "Reader group 4".
                result = DeviceApi.getReaderGroup(TestSet[2].id);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Compare(result, TestSet[2]);
        }

        /// <summary>
        /// Getting single reader group (item not found)
        /// </summary>
        [TestMethod]
        public void TestGetReaderGroup_ItemNotFound()
        {
            // Id 2 falls in the gap of the expected ids, so even a low id must return
            // NOT_FOUND_ERROR_CODE.
            CatchErrorCode(() => DeviceApi.getReaderGroup(2), NOT_FOUND_ERROR_CODE);
        }
    }
}
