/*
 * Checks login against the server whose base path comes from Environment.Instance. Valid
 * credentials must return a non-empty session key, and a wrong password must raise an ApiException
 * with error code 401.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using RestUnitTests;
using Swagger.Client.Api;
using Swagger.Client.Model;
using System;

namespace RestUnitTests
{    
    [TestClass]    
    public class AuthTests
    {
        [TestMethod]
        public void TestSuccessfulLogin()
        {
            var credentials = new LoginCredentials();
            credentials.username = "admin";
            credentials.password = "demo";

            var api = new AuthApi(Environment.Instance.BasePath);
            var sessionkey = api.login(credentials);

            Assert.IsTrue(sessionkey.sessionKey != null && sessionkey.sessionKey.Length > 0);
        }

        [TestMethod]
        public void TestFailedLogin()
        {
            var credentials = new LoginCredentials();
            credentials.username = "admin";
            credentials.password = "wrongPassword";

            try
            {
                var api = new AuthApi(Environment.Instance.BasePath);
                var sessionkey = api.login(credentials);
                // Assert.Fail throws an assertion exception, not an ApiException, so the catch
                // below does not swallow it and a login that succeeds here fails the test.
                Assert.Fail("");
            }
            catch (Swagger.Client.Common.ApiException e)
            {
                Assert.IsTrue(e.ErrorCode == 401);
            }
        }
    }    
}
