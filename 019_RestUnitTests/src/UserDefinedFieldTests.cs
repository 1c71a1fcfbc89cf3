/*
 * Checks the user-defined field endpoints against eight expected fields, ids 1 to 8. Unlike the
 * device tests, it builds its own client from the base path in Environment.Instance. Each read
 * test swallows exceptions so that a failed call leaves null, then asserts the result is not null.
 * It then compares the returned fields with TestSet by position, checking id, name, required and
 * secured. The paging tests also pass limit and start, and one test expects the not-found code for
 * an id past the fixture.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Client;
using Swagger.Client.Api;
using Swagger.Client.Model;
using System.Collections.Generic;
using System;

namespace RestUnitTests
{
    [TestClass]
    public class UserDefinedFieldTests : TestBase
    {
        /// <summary>
        /// Created once from Environment.Instance.BasePath when the class is first used, and shared
        /// by every test here.
        /// </summary>
        public static readonly UserDefinedFieldsApi UserDefinedFieldApi = new UserDefinedFieldsApi(Environment.Instance.BasePath);

        /// <summary>
        /// Sends a raw method and path through this client's invoker and base path with two empty
        /// dictionaries.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            return UserDefinedFieldApi.getInvoker().invokeAPI(
                UserDefinedFieldApi.getBasePath(), path, method, parameters, body,
                new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        /// <summary>
        /// Two GET routes: the list, and a single field by id.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            pairs.Add(new KeyValuePair<string, string>("GET", "/userDefinedFields"));
            pairs.Add(new KeyValuePair<string, string>("GET", "/userDefinedFields/{int}"));
            return pairs;
        }

        /// <summary>
        /// Fixture in the order the list endpoint is expected to return it. Only ids 7 and 8 are
        /// secured, and none is required.
        /// </summary>
        public static readonly List<UserDefinedField> TestSet = new List<UserDefinedField>
        {
            new UserDefinedField {
                id = 1,
                name = "Person ID",
                required = false,
                secured = false
            },
            new UserDefinedField {
                id = 2,
                name = "Title",
                required = false,
                secured = false
            },
            new UserDefinedField {
                id = 3,
                name = "Department",
                required = false,
                secured = false
            },
            new UserDefinedField {
                id = 4,
                name = "Division",
                required = false,
                secured = false
            },
            new UserDefinedField {
                id = 5,
                name = "Location",
                required = false,
                secured = false
            },
            new UserDefinedField {
                id = 6,
                name = "E-mail Address",
                required = false,
                secured = false
            },
            new UserDefinedField {
                id = 7,
                name = "User Defined 7",
                required = false,
                secured = true
            },
            new UserDefinedField {
                id = 8,
                name = "User Defined 8",
                required = false,
                secured = true
            }

        };

        /// <summary>
        /// Unlike the device Compare methods, every checked property must match exactly, including
        /// both flags.
        /// </summary>
        public static void Compare(UserDefinedField obj1, UserDefinedField obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
            Assert.IsTrue(obj1.required == obj2.required);
            Assert.IsTrue(obj1.secured == obj2.secured);
        }

        [TestMethod]
        public void TestGetUserDefinedFields()
        {
            List<UserDefinedField> userDefinedFields = null;
            try
            {
                // With all three arguments null the full list is requested, and it must hold
                // exactly eight entries.
                userDefinedFields = UserDefinedFieldApi.getUserDefinedFields(null, null, null);
            }
            catch { }
            Assert.IsNotNull(userDefinedFields);
            Assert.IsTrue(userDefinedFields.Count == TestSet.Count);
            for (int iter = 0; iter < userDefinedFields.Count; iter++)
            {
                Compare(userDefinedFields[iter], TestSet[iter]);
            }
        }

        [TestMethod]
        public void TestGetUserDefinedFields_Limit()
        {
            // Runs the base helper on limit with bounds 1 and 250. Limit 2 must then give ids 1
            // and 2.
            TestIntegerParameter("GET", "/userDefinedFields", null, null, "limit", 1, 250);
            List<UserDefinedField> userDefinedFields = null;
            try
            {
                userDefinedFields = UserDefinedFieldApi.getUserDefinedFields(2, null, null);
            }
            catch { }
            Assert.IsNotNull(userDefinedFields);
            Assert.IsTrue(userDefinedFields.Count == 2);
            for (int iter = 0; iter < userDefinedFields.Count; iter++)
            {
                Compare(userDefinedFields[iter], TestSet[iter]);
            }
        }

        [TestMethod]
        public void TestGetUserDefinedFields_Start()
        {
            TestIntegerParameter("GET", "/userDefinedFields", null, null, "start", 0, null);
            List<UserDefinedField> userDefinedFields = null;
            try
            {
                // Start 2 skips field id 1 and returns seven items, so item iter is compared with
                // TestSet[iter+1]. For example, item 0 is id 2 and item 6 is id 8.
                userDefinedFields = UserDefinedFieldApi.getUserDefinedFields(null, 2, null);
            }
            catch { }
            Assert.IsNotNull(userDefinedFields);
            Assert.IsTrue(userDefinedFields.Count == TestSet.Count - 1);
            for (int iter = 0; iter < userDefinedFields.Count; iter++)
            {
                Compare(userDefinedFields[iter], TestSet[iter+1]);
            }
        }

        [TestMethod]
        public void TestGetUserDefinedFields_LimitAndStart()
        {
            List<UserDefinedField> userDefinedFields = null;
            try
            {
                // Limit 3 from start 2 gives ids 2, 3 and 4, which are TestSet[1] to TestSet[3].
                userDefinedFields = UserDefinedFieldApi.getUserDefinedFields(3, 2, null);
            }
            catch { }
            Assert.IsNotNull(userDefinedFields);
            Assert.IsTrue(userDefinedFields.Count == 3);
            for (int iter = 0; iter < userDefinedFields.Count; iter++)
            {
                Compare(userDefinedFields[iter], TestSet[iter+1]);
            }
        }

        [TestMethod]
        public void TestGetUserDefinedField()
        {
            UserDefinedField userDefinedField = null;
            // Field id 3, Department, is at index 2 of TestSet.
            try { userDefinedField = UserDefinedFieldApi.getUserDefinedField(3, null); } catch { }
            Assert.IsNotNull(userDefinedField);
            Compare(userDefinedField, TestSet[2]);
        }

        [TestMethod]
        public void TestGetUserDefinedField_ItemNotFound()
        {
            // Id 11 is past the last fixture id, 8, so not-found is expected.
            CatchErrorCode(() => UserDefinedFieldApi.getUserDefinedField(11, null), NOT_FOUND_ERROR_CODE);
        }
    }
}
