/*
 * Checks the holidays REST endpoints against a fixed list of eight holiday groups with ids 1 to 8.
 * Each test calls the shared HolidaysApi client and compares results with TestSet by index, so
 * both the contents and the server's ordering are verified. Invoke and GetFunctions let TestBase
 * send raw requests to the list and single-item routes. The limit and start tests pass one
 * parameter through TestIntegerParameter before checking a concrete paged call.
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
    public class HolidayTests : TestBase
    {
        /// <summary>
        /// A static client created once per test class from Environment.Instance.BasePath and
        /// shared by all tests here.
        /// </summary>
        public static readonly HolidaysApi API = new HolidaysApi(Environment.Instance.BasePath);

        /// <summary>
        /// Expected holiday groups in server order; ids run from 1 to 8, so TestSet[k].id is k + 1.
        /// </summary>
        public static readonly List<Holiday> TestSet = new List<Holiday>
        {
            new Holiday() { id = 1, name = "Holiday Group 1" },
            new Holiday() { id = 2, name = "Holiday Group 2" },
            new Holiday() { id = 3, name = "Holiday Group 3" },
            new Holiday() { id = 4, name = "Holiday Group 4" },
            new Holiday() { id = 5, name = "Holiday Group 5" },
            new Holiday() { id = 6, name = "Holiday Group 6" },
            new Holiday() { id = 7, name = "Holiday Group 7" },
            new Holiday() { id = 8, name = "Holiday Group 8" }
        };


        /// <summary>
        /// Uses the client's invoker with its base path. invokeAPI takes path before method, and
        /// its last two arguments are new empty dictionaries.
        /// </summary>
        protected override Object Invoke(string method, string path, Dictionary<String, String> parameters, Object body)
        {
            return API.getInvoker().invokeAPI(API.getBasePath(), path, method, parameters, body, new Dictionary<String, String>(), new Dictionary<String, Object>());
        }

        /// <summary>
        /// Method and path pairs handed to TestBase; {int} stands in the path where an id would go.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            // testable function, REST request timeout parameter
            return new List<KeyValuePair<string, string>>
            {
                // URI of holiday list
                new KeyValuePair<string, string>("GET", "/holidays"),
                
                // URI of holiday  by index
                new KeyValuePair<string, string>("GET", "/holidays/{int}"),
            };
        }

        /// <summary>
        /// Compare to holidays field to field.
        /// </summary>
        /// <param name="obj1">Holiday</param>
        /// <param name="obj2">Holiday</param>
        public static void Compare(Holiday obj1, Holiday obj2)
        {
            // obj1 is the server's holiday and obj2 the expected one. A null returned name throws
            // in Equals instead of failing the assertion.
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
        }

        /// <summary>
        /// Getting list of holidays
        /// </summary>
        [TestMethod]
        public void TestGetHolidays()
        {
            List<Holiday> result = null;
            // Exceptions are swallowed here, so a failing request is reported by the null-result
            // assertion.
            try
            {
                result = API.getHolidays();
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            // The count check guards the loop below from running past the end of TestSet.
            Assert.IsTrue(result.Count == TestSet.Count);

            for (int i = 0; i < result.Count; i++)
            {
                Compare(result[i], TestSet[i]);
            }
        }

        /// <summary>
        /// Getting list of holidays (limit)
        /// </summary>
        [TestMethod]
        public void TestGetHolidays_Limit()
        {
            // internal API doesn't have limit or start in the path
            TestIntegerParameter("GET", "/holidays", null, null, "limit", 1, 250);

            List<Holiday> result = null;
            try
            {
                // Limit 2 should return only the first two groups, ids 1 and 2.
                result = API.getHolidays(2);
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
        /// Getting list of holidays (start)
        /// </summary>
        [TestMethod]
        public void TestGetHolidays_Start()
        {
            // internal API doesn't have limit or start in the path
            TestIntegerParameter("GET", "/holidays", null, null, "start", 0);

            List<Holiday> result = null;
            try
            {
                // TestSet[1].id is 2, so all groups from id 2 onward are expected: seven items
                // compared against TestSet[i + 1].
                result = API.getHolidays(null, TestSet[1].id);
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
        /// Getting list of holidays (limit/start)
        /// </summary>
        [TestMethod]
        public void TestGetHolidays_LimitAndStart()
        {
            List<Holiday> result = null;
            try
            {
                // Limit 2 from start id 2 should give ids 2 and 3, which are TestSet[1] and
                // TestSet[2].
                result = API.getHolidays(2, TestSet[1].id);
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
        /// Getting single holiday
        /// </summary>
        [TestMethod]
        public void TestGetHoliday()
        {
            Holiday result = null;
            try
            {
                // Fetches id 3, the third entry, "Holiday Group 3".
                result = API.getHoliday(TestSet[2].id);
            }
            catch
            {
            }

            Assert.IsNotNull(result);
            Compare(result, TestSet[2]);
        }

        /// <summary>
        /// Getting single holiday (item not found)
        /// </summary>
        [TestMethod]
        public void TestGetHoliday_ItemNotFound()
        {
            // 9 is one past the highest expected id, 8, so the lookup should fail with
            // NOT_FOUND_ERROR_CODE.
            CatchErrorCode(() => API.getHoliday(9), NOT_FOUND_ERROR_CODE);
        }
    }
}
