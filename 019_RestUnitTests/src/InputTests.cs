/*
 * Checks the device input endpoints of a REST service against a fixed list of four expected
 * inputs, ids 11 to 14. Each read test calls the shared client and swallows any exception, so a
 * failed call leaves the result null. It then asserts the result is not null and compares it with
 * the fixture entry by entry, in order. Invoke is overridden to send raw requests through the same
 * client, and GetFunctions lists the routes under test.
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
    public class InputTests : TestBase
    {
        /// <summary>
        /// Reuses the client held by DeviceTests, so these tests hit the same base path as the
        /// device tests.
        /// </summary>
        public static readonly DevicesApi DeviceApi = DeviceTests.DeviceApi;

        /// <summary>
        /// Sends an arbitrary method and path through the client's invoker at the client's base
        /// path, with two new empty dictionaries, bypassing the typed API methods.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            return DeviceApi.getInvoker().invokeAPI(
                DeviceApi.getBasePath(), path, method, parameters, body,
                new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        /// <summary>
        /// Each route is a method and path pair, and {int} stands for an item id.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            pairs.Add(new KeyValuePair<string, string>("GET", "/devices/inputs"));
            pairs.Add(new KeyValuePair<string, string>("GET", "/devices/inputs/{int}"));
            return pairs;
        }

        /// <summary>
        /// Expected inputs in the order the list endpoint returns them. Tests index into this list
        /// by position, so reordering or inserting entries changes what each test compares against.
        /// </summary>
        public static readonly List<Input> TestSet = new List<Input>
        {
            new Input {
                id = 11,
                name = "Input (11)",
                state = "inactive"
            },
            new Input {
                id = 12,
                name = "Input (12)",
                state = "inactive"
            },
            new Input {
                id = 13,
                name = "Input (13)",
                state = "inactive"
            },
            new Input {
                id = 14,
                name = "Input (14)",
                state = "inactive"
            }
        };

        /// <summary>
        /// Id and name must be equal, but state only has to be non-empty on both sides. A live
        /// input whose state is not the fixture's inactive still passes.
        /// </summary>
        public static void Compare(Input obj1, Input obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
            Assert.IsTrue(obj1.state != null && obj1.state.Length > 0);
            Assert.IsTrue(obj2.state != null && obj2.state.Length > 0);
        }

        [TestMethod]
        public void TestGetInputs()
        {
            List<Input> inputs = null;
            try
            {
                inputs = DeviceApi.getInputs(null, null);
            }
            catch { }
            Assert.IsNotNull(inputs);
            Assert.IsTrue(inputs.Count == TestSet.Count);
            for (int iter = 0; iter < inputs.Count; iter++)
            {
                Compare(inputs[iter], TestSet[iter]);
            }
        }

        [TestMethod]
        public void TestGetInputs_Limit()
        {
            // Runs the base helper on the limit parameter with bounds 1 and 250. Limit 2 must then
            // return the first two fixtures, ids 11 and 12.
            TestIntegerParameter("GET", "/devices/inputs", null, null, "limit", 1, 250);
            List<Input> inputs = null;
            try
            {
                inputs = DeviceApi.getInputs(2, null);
            }
            catch { }
            Assert.IsNotNull(inputs);
            Assert.IsTrue(inputs.Count == 2);
            for (int iter = 0; iter < inputs.Count; iter++)
            {
                Compare(inputs[iter], TestSet[iter]);
            }
        }

        [TestMethod]
        public void TestGetInputs_Start()
        {
            TestIntegerParameter("GET", "/devices/inputs", null, null, "start", 0, null);
            List<Input> inputs = null;
            try
            {
                // Start takes an id, not a position. Start 12 skips id 11 and gives three items
                // that line up with TestSet from index 1, so item iter is compared with
                // TestSet[iter+1].
                inputs = DeviceApi.getInputs(null, 12);
            }
            catch { }
            Assert.IsNotNull(inputs);
            Assert.IsTrue(inputs.Count == TestSet.Count-1);
            for (int iter = 0; iter < inputs.Count; iter++)
            {
                Compare(inputs[iter], TestSet[iter+1]);
            }
        }

        [TestMethod]
        public void TestGetInputs_LimitAndStart()
        {
            List<Input> inputs = null;
            try
            {
                // Limit 2 from start 12 should give ids 12 and 13, which are TestSet[1] and
                // TestSet[2].
                inputs = DeviceApi.getInputs(2, 12);
            }
            catch { }
            Assert.IsNotNull(inputs);
            Assert.IsTrue(inputs.Count == 2);
            for (int iter = 0; iter < inputs.Count; iter++)
            {
                Compare(inputs[iter], TestSet[iter+1]);
            }
        }

        [TestMethod]
        public void TestGetInput()
        {
            Input input = null;
            // Id 13 is the third fixture, so it is compared with TestSet[2].
            try { input = DeviceApi.getInput(13); } catch { }
            Assert.IsNotNull(input);
            Compare(input, TestSet[2]);
        }

        [TestMethod]
        public void TestGetInput_ItemNotFound()
        {
            // Id 1 is outside the fixture ids 11 to 14, so the call is expected to fail with the
            // not-found code.
            CatchErrorCode(() => DeviceApi.getInput(1), NOT_FOUND_ERROR_CODE);
        }
    }
}
