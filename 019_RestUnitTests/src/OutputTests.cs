/*
 * Checks the device output endpoints against two expected outputs, ids 15 and 16, and checks that
 * an output's state can be changed. List and single-item tests call the shared client and let any
 * exception leave the result null. They then assert the result is not null and compare each item
 * with the fixture in order. TestSetOutputState toggles output 16 twice, waiting four seconds
 * after each change, so the device ends in the state it started in. Raw requests go through
 * Invoke, and GetFunctions names the three routes under test.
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
    public class OutputTests : TestBase
    {
        /// <summary>
        /// Same client instance as DeviceTests and InputTests, so these classes share one base
        /// path.
        /// </summary>
        public static readonly DevicesApi DeviceApi = DeviceTests.DeviceApi;

        /// <summary>
        /// Issues a request by method and path through the client's invoker with two empty
        /// dictionaries, so hand-built paths such as /devices/outputs/16/state can be sent.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            return DeviceApi.getInvoker().invokeAPI(
                DeviceApi.getBasePath(), path, method, parameters, body,
                new Dictionary<string, string>() , new Dictionary<string, object>());
        }

        /// <summary>
        /// The POST state route is listed alongside the two GET routes.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            pairs.Add(new KeyValuePair<string, string>("GET", "/devices/outputs"));
            pairs.Add(new KeyValuePair<string, string>("GET", "/devices/outputs/{int}"));
            pairs.Add(new KeyValuePair<string, string>("POST", "/devices/outputs/{int}/state"));
            return pairs;
        }

        /// <summary>
        /// Order matters because tests compare by index: id 15 is at index 0 and id 16 at index 1.
        /// </summary>
        public static readonly List<Output> TestSet = new List<Output>
        {
            new Output {
                id = 15,
                name = "Output (15)",
                state = "inactive"
            },
            new Output {
                id = 16,
                name = "Output (16)",
                state = "inactive"
            }
        };

        /// <summary>
        /// State is only checked as non-empty, since TestSetOutputState changes the live state and
        /// it may differ from the fixture's inactive.
        /// </summary>
        public static void Compare(Output obj1, Output obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
            Assert.IsTrue(obj1.state != null && obj1.state.Length > 0);
            Assert.IsTrue(obj2.state != null && obj2.state.Length > 0);
        }

        [TestMethod]
        public void TestGetOutputs()
        {
            List<Output> outputs = null;
            try
            {
                outputs = DeviceApi.getOutputs(null, null);
            }
            catch { }
            Assert.IsNotNull(outputs);
            Assert.IsTrue(outputs.Count == TestSet.Count);
            for (int iter = 0; iter < outputs.Count; iter++)
            {
                Compare(outputs[iter], TestSet[iter]);
            }
        }

        [TestMethod]
        public void TestGetOutputs_Limit()
        {
            TestIntegerParameter("GET", "/devices/outputs", null, null, "limit", 1, 250);
            List<Output> outputs = null;
            try
            {
                // Limit 1 should return only id 15.
                outputs = DeviceApi.getOutputs(1, null);
            }
            catch { }
            Assert.IsNotNull(outputs);
            Assert.IsTrue(outputs.Count == 1);
            for (int iter = 0; iter < outputs.Count; iter++)
            {
                Compare(outputs[iter], TestSet[iter]);
            }
        }

        [TestMethod]
        public void TestGetOutputs_Start()
        {
            TestIntegerParameter("GET", "/devices/outputs", null, null, "start", 0, null);
            List<Output> outputs = null;
            try
            {
                // Start takes an id: start 16 skips id 15, leaving one item that is compared with
                // TestSet[1].
                outputs = DeviceApi.getOutputs(null, 16);
            }
            catch { }
            Assert.IsNotNull(outputs);
            Assert.IsTrue(outputs.Count == TestSet.Count-1);
            for (int iter = 0; iter < outputs.Count; iter++)
            {
                Compare(outputs[iter], TestSet[iter+1]);
            }
        }

        [TestMethod]
        public void TestGetOutputs_LimitAndStart()
        {
            List<Output> outputs = null;
            try
            {
                // Limit 1 from start 16 gives only id 16, which is TestSet[1].
                outputs = DeviceApi.getOutputs(1, 16);
            }
            catch { }
            Assert.IsNotNull(outputs);
            Assert.IsTrue(outputs.Count == 1);
            for (int iter = 0; iter < outputs.Count; iter++)
            {
                Compare(outputs[iter], TestSet[iter + 1]);
            }
        }

        [TestMethod]
        public void TestGetOutput()
        {
            Output output = null;
            try { output = DeviceApi.getOutput(16); } catch { }
            Assert.IsNotNull(output);
            Compare(output, TestSet[1]);
        }

        [TestMethod]
        public void TestGetOutput_ItemNotFound()
        {
            // No output has id 1, so the not-found code is expected.
            CatchErrorCode(() => DeviceApi.getOutput(1), NOT_FOUND_ERROR_CODE);
        }

        [TestMethod]
        public void TestSetOutputState()
        {
            Output output = null;
            try { output = DeviceApi.getOutput(16); } catch { }
            Assert.IsNotNull(output);
            // Picks the opposite of the current state. Any value other than inactive, such as
            // active, maps to inactive.
            string newState = (output.state.Equals("inactive")) ? "active" : "inactive";
            // Unlike the reads, a failure here fails the test at once with a message, rather than
            // leaving a null to be caught later.
            try { DeviceApi.setOutputState(output.id, newState); }
            catch { Assert.Fail("Unable to set output state."); }
            // Waits four seconds so that the following read-back is expected to show the new
            // state.
            System.Threading.Thread.Sleep(4000);
            try { output = DeviceApi.getOutput(16); } catch { }
            Assert.IsNotNull(output);
            Assert.IsTrue(output.state.Equals(newState));

            // Toggles again from the value just read. Starting from inactive, the sequence is
            // inactive, active, inactive, which returns output 16 to its original state.
            newState = (output.state.Equals("inactive")) ? "active" : "inactive";
            try { DeviceApi.setOutputState(output.id, newState); }
            catch { Assert.Fail("Unable to set output state."); }
            System.Threading.Thread.Sleep(4000);
            try { output = DeviceApi.getOutput(16); } catch { }
            Assert.IsNotNull(output);
            Assert.IsTrue(output.state.Equals(newState));
        }

        [TestMethod]
        public void TestSetOutputState_State()
        {
            // A POST to the state route with no parameters is expected to give the bad-request
            // code. The state parameter is then exercised with the two values listed, active and
            // inactive.
            TestErrorCode("POST", "/devices/outputs/16/state", null, null, BAD_REQUEST_ERROR_CODE);
            string[] states = new string[] { "active", "inactive" };
            TestEnumParameter("POST", "/devices/outputs/16/state", null, null, "state", states);
        }

        [TestMethod]
        public void TestSetOutputState_ItemNotFound()
        {
            // Setting the state of the absent id 1 is expected to give not-found.
            CatchErrorCode(() => DeviceApi.setOutputState(1, "active"), NOT_FOUND_ERROR_CODE);
        }

    }
}
