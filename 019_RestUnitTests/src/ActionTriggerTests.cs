/*
 * Tests the action-trigger endpoints of a REST service through a generated client, checking
 * results against a fixed expected set. The listing tests check paging by limit and start against
 * TestSet in order, and the single-item tests check lookup plus a not-found code for the absent id
 * 2. The execute tests check that a missing or invalid action parameter is rejected, and that
 * activation and deactivation change an output's state, read back through OutputTests. Invoke
 * sends raw requests through the same client's invoker and base path.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Model;
using System.Threading;

namespace RestUnitTests
{
    [TestClass]
    public class ActionTriggerTests : TestBase
    {
        /// <summary>
        /// One client is built from Environment.Instance.BasePath and shared by every test in the
        /// class.
        /// </summary>
        public static readonly Swagger.Client.Api.ActionTriggersApi ActionTriggerApi = new Swagger.Client.Api.ActionTriggersApi(Environment.Instance.BasePath);

        /// <summary>
        /// Expected triggers in the order the service should list them. Id 2 is left out on
        /// purpose, and the not-found tests depend on that gap. Tests index this list by position,
        /// so its order matters.
        /// </summary>
        public static readonly List<ActionTrigger> TestSet = new List<ActionTrigger>
        {
            new ActionTrigger() { id = 1, name = "Action Trigger 1" },
            new ActionTrigger() { id = 3, name = "Action Trigger 3"},
            new ActionTrigger() { id = 4, name = "Action Trigger 4" }
        };

        /// <summary>
        /// Passes empty header and form maps, so only the given path, method, query parameters and
        /// body shape the request.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            return ActionTriggerApi.getInvoker().invokeAPI(ActionTriggerApi.getBasePath(), path, method, parameters, body,
                new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        /// <summary>
        /// Method and path pairs, with {int} marking an id segment.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("GET", "/actionTriggers"),
                new KeyValuePair<string, string>("GET", "/actionTriggers/{int}"),
                new KeyValuePair<string, string>("POST", "/actionTriggers/{int}/execute")
            };
        }

        /// <summary>
        /// Fails the test on an id or name mismatch. The name is compared with Equals, so obj1.name
        /// must not be null.
        /// </summary>
        public static void Compare(ActionTrigger obj1, ActionTrigger obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
        }

        [TestMethod]
        public void TestGetActionTriggers()
        {
            List<ActionTrigger> obj = null;

            // The empty catch leaves obj null on any failure, so the IsNotNull assertion below
            // reports it.
            try { obj = ActionTriggerApi.getActionTriggers(null, null); } catch { }

            Assert.IsNotNull(obj);
            Assert.IsTrue(obj.Count == TestSet.Count);

            // Compares item by item, so the service must return triggers in TestSet order.
            for (int i = 0; i < obj.Count; i++)
            {
                Compare(obj[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetActionTriggers_Limit()
        {
            TestIntegerParameter("GET", "/actionTriggers", null, null, "limit", 1, 250);

            List<ActionTrigger> obj = null;

            // With limit 1 only the first trigger, id 1, is expected.
            try { obj = ActionTriggerApi.getActionTriggers(1, null); } catch { }

            Assert.IsNotNull(obj);
            Assert.IsTrue(obj.Count == 1);

            Compare(obj[0], TestSet[0]);
        }

        [TestMethod]
        public void TestGetActionTriggers_Start()
        {
            TestIntegerParameter("GET", "/actionTriggers", null, null, "start", 0, null);

            List<ActionTrigger> obj = null;

            // Start 3 is expected to return ids 3 and 4, which are TestSet[1] and TestSet[2]. The
            // count starts at the trigger with id 3, not at list index 3, which would leave
            // nothing.
            try { obj = ActionTriggerApi.getActionTriggers(null, 3); } catch { }

            Assert.IsNotNull(obj);
            Assert.IsTrue(obj.Count == TestSet.Count - 1);

            for (int i = 0; i < obj.Count; i++)
            {
                Compare(obj[i], TestSet[i + 1]);
            }
        }

        [TestMethod]
        public void TestGetActionTriggers_LimitAndStart()
        {
            List<ActionTrigger> obj = null;

            // Limit 1 from start 3 is expected to return only id 3.
            try { obj = ActionTriggerApi.getActionTriggers(1, 3); } catch { }

            Assert.IsNotNull(obj);
            Assert.IsTrue(obj.Count == 1);

            Compare(obj[0], TestSet[1]);
        }

        [TestMethod]
        public void TestGetActionTrigger()
        {
            ActionTrigger obj = null;

            try { obj = ActionTriggerApi.getActionTrigger(3); } catch { }

            Assert.IsNotNull(obj);
            Compare(obj, TestSet[1]);
        }

        [TestMethod]
        public void TestGetActionTrigger_ItemNotFound()
        {
            // Id 2 has no entry in TestSet, so a not-found code is expected.
            CatchErrorCode(() => { ActionTriggerApi.getActionTrigger(2); }, NOT_FOUND_ERROR_CODE);
        }

        [TestMethod]
        public void TestExecuteActionTrigger()
        {
            // A POST with no parameters and no body is expected to be refused as a bad request.
            TestErrorCode("POST", "/actionTriggers/1/execute", null, null, BAD_REQUEST_ERROR_CODE);
            
            try
            {
                // Any exception from the call fails the test.
                ActionTriggerApi.executeActionTrigger(1, "activation");
            }
            catch
            {
                Assert.IsTrue(false);
            }

            // The four-second wait gives the service time to apply the trigger, so the read below
            // does not see the old state.
            Thread.Sleep(4000);

            Output obtained = null;

            // Trigger 1 is expected to drive the first output in OutputTests.TestSet.
            try { obtained = OutputTests.DeviceApi.getOutput(OutputTests.TestSet[0].id); }
            catch
            {
                Assert.Fail("Unable to get output state.");
            }

            Assert.IsTrue(obtained.state.Equals("active"), "Action trigger activation has not been executed properly.");

            try
            {
                // Deactivation also returns the output to inactive after the check.
                ActionTriggerApi.executeActionTrigger(1, "deactivation");
            }
            catch
            {
                Assert.IsTrue(false);
            }

            Thread.Sleep(4000);

            try { obtained = OutputTests.DeviceApi.getOutput(OutputTests.TestSet[0].id); }
            catch
            {
                Assert.Fail("Unable to get output state.");
            }

            Assert.IsTrue(obtained.state.Equals("inactive"), "Action trigger deactivation has not been executed properly.");
        }

        [TestMethod]
        public void TestExecuteActionTrigger_Action()
        {
            TestErrorCode("POST", "/actionTriggers/3/execute", null, null, BAD_REQUEST_ERROR_CODE);
            // Only "activation" and "deactivation" are allowed values for the action parameter.
            TestEnumParameter("POST", "/actionTriggers/3/execute", null, null, "action", new string[] { "activation", "deactivation" });
        }

        [TestMethod]
        public void TestExecuteActionTrigger_ItemNotFound()
        {
            // Executing the absent id 2 must give not-found.
            CatchErrorCode(() => { ActionTriggerApi.executeActionTrigger(2, "activation"); }, NOT_FOUND_ERROR_CODE);
        }
    }
}
