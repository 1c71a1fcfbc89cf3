/*
 * Logs in once per test assembly, then drives error-code checks through two members each derived
 * class overrides: Invoke for raw requests and GetFunctions for the method and path pairs it
 * serves. Every check funnels into CatchErrorCode, which treats an ApiException code as the result
 * and a call that returns normally as success. The helpers build on one another:
 * TestIntegerParameter and TestEnumParameter call the seven-argument TestErrorCode, which sets one
 * parameter and calls the five-argument form.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Api;
using Swagger.Client.Common;
using Swagger.Client.Model;
using System;
using System.Collections.Generic;

namespace RestUnitTests
{
    /// <summary>
    /// The two test methods here are inherited by each derived test class and run against that
    /// class's GetFunctions.
    /// </summary>
    [TestClass]
    public abstract class TestBase
    {
        // Authorization
        private const string USERNAME = "admin";

        private const string PASSWORD = "demo";

        // Error Codes
        protected const int SUCCESS_ERROR_CODE = 200;

        protected const int NOT_FOUND_ERROR_CODE = 204;

        protected const int BAD_REQUEST_ERROR_CODE = 400;

        protected const int INVALID_URL_ERROR_CODE = 404;

        protected const int INVALID_METHOD_ERROR_CODE = 405;

        protected const int WEB_SERVICE_ERROR_CODE = 500;

        // Invalid parameters
        private static readonly string[] METHODS = new string[] { "GET", "POST", "PUT", "DELETE" };

        /// <summary>
        /// Malformed integers used both as URL path segments and as query values; none is a plain
        /// run of digits.
        /// </summary>
        private static readonly string[] INVALID_INT = new string[] { "10a", "b12", "cde", "1.3", "51,3", "123-3" };

        // Test methods
        protected static AuthApi authApi;

        /// <summary>
        /// Runs once before any test in the assembly: logs in, requires a non-empty session key and
        /// sets it as the default Authorization header on the authApi invoker.
        /// </summary>
        [AssemblyInitialize]
        public static void AssemblyInit(TestContext context)
        {
            LoginCredentials loginCredentials = new LoginCredentials();
            loginCredentials.username = USERNAME;
            loginCredentials.password = PASSWORD;

            // Login with the Authentication REST API and get the sessionKey
            authApi = new AuthApi(Environment.Instance.BasePath);
            SessionKey sessionKey = authApi.login(loginCredentials);
            Assert.IsTrue(sessionKey.sessionKey != null && sessionKey.sessionKey.Length > 0);

            // Specify the default api-client
            authApi.getInvoker().addDefaultHeader("Authorization", sessionKey.sessionKey);
        }

        [ClassCleanup]
        public static void CleanupTests()
        {
            // Logs out through the same authApi instance that holds the session.
            authApi.logout();
        }

        [TestMethod]
        public void TestInvalidMethods()
        {
            // Maps each path to the methods it accepts, so a path listed under several methods is
            // tested only for the remaining ones.
            Dictionary<string, List<string>> invalidMethodsMap = new Dictionary<string, List<string>>();

            foreach (KeyValuePair<string, string> function in GetFunctions())
            {
                if (invalidMethodsMap.ContainsKey(function.Value))
                {
                    invalidMethodsMap[function.Value].Add(function.Key);
                }
                else
                {
                    invalidMethodsMap[function.Value] = new List<string> { function.Key };
                }
            }

            foreach (KeyValuePair<string, List<string>> urlPair in invalidMethodsMap)
            {
                // For example, /devices/doors/{int}/state accepts only POST, so GET, PUT and
                // DELETE are each sent to /devices/doors/1/state and must yield 405.
                foreach (string method in METHODS)
                {
                    if (!urlPair.Value.Contains(method))
                    {
                        string url = urlPair.Key.Replace("{int}", "1");
                        TestErrorCode(method, url, null, null, INVALID_METHOD_ERROR_CODE);
                    }
                }
            }
        }

        [TestMethod]
        public void TestInvalidURLs()
        {
            foreach (KeyValuePair<string,string> pair in GetFunctions())
            {
                // Paths with a placeholder get each malformed integer in its place, e.g.
                // /devices/doors/10a, and must yield 404.
                if (pair.Value.Contains("{int}"))
                {
                    foreach (string value in INVALID_INT)
                    {
                        TestErrorCode(pair.Key, pair.Value.Replace("{int}", value), null, null, INVALID_URL_ERROR_CODE);
                    }
                }

                string testUrl = pair.Value.Replace("{int}", "1");
                // Every path, with the placeholder set to 1, must also yield 404 when extra text
                // is appended directly or added as a further segment.
                TestErrorCode(pair.Key, testUrl + "_suffix", null, null, INVALID_URL_ERROR_CODE);
                TestErrorCode(pair.Key, testUrl + "/suffix", null, null, INVALID_URL_ERROR_CODE);
            }
        }

        /// <summary>
        /// An ApiException passes only when its code is not 200 and equals errorCode; any other
        /// exception fails; a call that returns normally passes only when errorCode is
        /// SUCCESS_ERROR_CODE, so passing 200 means no exception is expected.
        /// </summary>
        protected static void CatchErrorCode(Action action, int errorCode)
        {
            try
            {
                action.Invoke();
            } catch (ApiException e)
            {
                Assert.IsTrue(e.ErrorCode != SUCCESS_ERROR_CODE);
                Assert.IsTrue(e.ErrorCode == errorCode);
                return;
            } catch
            {
                Assert.Fail();
            }

            if (errorCode != SUCCESS_ERROR_CODE)
            {
                Assert.Fail();
            }
        }

        /// <summary>
        /// The default fails the test, so a derived class that reaches the helpers without
        /// overriding it fails at once.
        /// </summary>
        protected virtual object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            Assert.Fail();
            return null;
        }

        protected virtual List<KeyValuePair<string,string>> GetFunctions()
        {
            // Without an override, both inherited test methods fail here before sending any
            // request.
            Assert.Fail();
            return null;
        }

        protected void TestErrorCode(string method, string path, Dictionary<string, string> parameters, object body, int errorCode)
        {
            // A null dictionary is replaced so Invoke always receives one; a dictionary the caller
            // gives is passed on as is.
            if (parameters == null)
            {
                parameters = new Dictionary<string, string>();
            }

            CatchErrorCode(delegate () { Invoke(method, path, parameters, body); }, errorCode);
        }

        protected void TestErrorCode(string method, string path, Dictionary<string, string> parameters, object body, string paramName, string paramValue, int errorCode)
        {
            if (parameters == null)
            {
                parameters = new Dictionary<string, string>();
            }
            // This writes into the caller's dictionary when one is given, so the value stays set
            // for later calls that reuse it; with null, a fresh dictionary is used each time.
            parameters[paramName] = paramValue;

            TestErrorCode(method, path, parameters, body, errorCode);
        }

        protected void TestIntegerParameter(string method, string path, Dictionary<string, string> parameters, object body, string parameter)
        {
            foreach (string value in INVALID_INT)
            {
                // Every malformed value must be rejected with 400.
                TestErrorCode(method, path, parameters, body, parameter, value, BAD_REQUEST_ERROR_CODE);
            }
        }

        protected void TestIntegerParameter(string method, string path, Dictionary<string, string> parameters, object body, string parameter, int? min, int?max = null)
        {
            TestIntegerParameter(method, path, parameters, body, parameter);

            // With min 1 and max 250, as for limit, the requests are 0 (400) and 1 (200), then 250
            // (200) and 251 (400); a null bound skips its pair.
            if (min.HasValue)
            {
                TestErrorCode(method, path, parameters, body, parameter, (min.Value - 1).ToString(), BAD_REQUEST_ERROR_CODE);
                TestErrorCode(method, path, parameters, body, parameter, min.Value.ToString(), SUCCESS_ERROR_CODE);
            }

            if (max.HasValue)
            {
                TestErrorCode(method, path, parameters, body, parameter, max.Value.ToString(), SUCCESS_ERROR_CODE);
                TestErrorCode(method, path, parameters, body, parameter, (max.Value + 1).ToString(), BAD_REQUEST_ERROR_CODE);
            }
        }

        protected void TestEnumParameter(string method, string path, Dictionary<string, string> parameters, object body, string parameter, string[] values)
        {
            foreach (string value in values)
            {
                // Each allowed value must succeed, and the same value with an underscore appended
                // must give 400.
                TestErrorCode(method, path, parameters, body, parameter, value, SUCCESS_ERROR_CODE);
                TestErrorCode(method, path, parameters, body, parameter, value + "_", BAD_REQUEST_ERROR_CODE);
            }
        }
    }
}
