/*
 * Integration tests for the credentials REST resource, run through the generated CredentialsApi
 * client against a server that must already hold the five TestSet records in TestSet order. The
 * read tests page and filter that fixed data and match results to TestSet by index. The write
 * tests share one lazily created credential in the static testCredential field: GetTestCredential
 * posts it on first use, and CleanupSingleTest deletes it after every test and clears the field.
 * The invalid-data tests change one field at a time on that stored credential and expect a
 * bad-request code for malformed values and a web-service code for well-formed values the service
 * rejects.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using Swagger.Client.Api;
using Swagger.Client.Model;

namespace RestUnitTests
{
    [TestClass]
    public class CredentialTests : TestBase
    {
        /// <summary>
        /// One client for the whole class, built from the environment's base path; helpers and
        /// tests all send requests through it.
        /// </summary>
        public static readonly CredentialsApi CredentialApi = new CredentialsApi(Environment.Instance.BasePath);
        /// <summary>
        /// Largest card number the add test expects to be accepted and read back unchanged; kept as
        /// a string because it does not fit a 64-bit integer.
        /// </summary>
        private static String CARD_NUMBER_MAX = "340282366920938463463374607431768211455";
        /// <summary>
        /// Exceeds CARD_NUMBER_MAX by one; the add and update tests expect it to be refused with a
        /// bad-request code.
        /// </summary>
        private static String CARD_NUMBER_OVERMAX = "340282366920938463463374607431768211456";
        /// <summary>
        /// Expected server contents, in order: list tests compare results to this by index, so the
        /// server must return records sorted the same way. Person 3 owns the last three entries,
        /// and card number 4 is unique to the fourth.
        /// </summary>
        public static readonly List<Credential> TestSet = new List<Credential>
        {
            new Credential{id = 1, personId = 1, cardNumber = "1", issueCode = 0, pin = 1, antipassbackExempt = false, extendedAccess = false,
                accessLevels = new List<int?>{1, 3, 5, 7}},
            new Credential{id = 2, personId = 1, cardNumber = "2", issueCode = 2, pin = 2, activeFrom = "2014-01-01 00:00:00", antipassbackExempt = false, extendedAccess = true,
                accessLevels = new List<int?>{2, 4, 6, 8}},
            new Credential{id = 3, personId = 3, cardNumber = "3", issueCode = 3, pin = 3, activeTo = "2020-07-01 23:59:59", antipassbackExempt = true, extendedAccess = false,
                accessLevels = new List<int?>{}},
            new Credential{id = 4, personId = 3, cardNumber = "4", issueCode = 4, pin = 4, activeFrom = "2011-02-03 00:00:00", activeTo = "2020-01-20 23:59:59", antipassbackExempt = true, extendedAccess = true,
                accessLevels = new List<int?>{1, 2, 3, 4, 5, 6, 7, 8}},
            new Credential{id = 5, personId = 3, cardNumber = "5", issueCode = 5, pin = 5, activeFrom = "2012-03-04 00:00:00", antipassbackExempt = true, extendedAccess = false,
                accessLevels = new List<int?>{2, 3, 4, 5, 6, 7}},
        };

        /// <summary>
        /// Cache of the credential created by GetTestCredential; static, so it is shared by every
        /// test in the class until cleanup or TestRemoveCredential sets it back to null.
        /// </summary>
        private static Credential testCredential = null;

        override
        protected object Invoke(string method, string path, Dictionary<string,string> parameters, object body)
        {
            // Sends a raw request through the client's own invoker and base path, with two fresh
            // empty dictionaries, so base-class checks reach the same server as the typed calls.
            return CredentialApi.getInvoker().invokeAPI(CredentialApi.getBasePath(), path, method, parameters, body, new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        override
        protected List<KeyValuePair<string, string>> GetFunctions()
        {
            // Method and path pairs for the credentials resource, where {int} marks the id segment
            // of the item routes.
            return new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("GET", "/credentials"),
                new KeyValuePair<string, string>("POST", "/credentials"),
                new KeyValuePair<string, string>("GET", "/credentials/{int}"),
                new KeyValuePair<string, string>("PUT", "/credentials/{int}"),
                new KeyValuePair<string, string>("DELETE", "/credentials/{int}"),
            };
        }

        #region Helper methods
        public static void Compare(Credential obj1, Credential obj2)
        {
            // Equality is asserted field by field so that a failure points to the first field that
            // differs.
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.personId == obj2.personId);
            Assert.IsTrue(obj1.cardNumber.Equals(obj2.cardNumber));
            Assert.IsTrue(obj1.issueCode == obj2.issueCode);
            Assert.IsTrue(obj1.pin.Equals(obj2.pin));
            Assert.IsTrue(obj1.activeFrom == obj2.activeFrom);
            Assert.IsTrue(obj1.activeTo == obj2.activeTo);
            Assert.IsTrue(obj1.antipassbackExempt == obj2.antipassbackExempt);
            Assert.IsTrue(obj1.extendedAccess == obj2.extendedAccess);
            // Access levels are compared as sets: counts must match and each level in obj1 must
            // appear somewhere in obj2, regardless of order.
            Assert.IsTrue(obj1.accessLevels.Count == obj2.accessLevels.Count);
            foreach (int? accessLevel in obj1.accessLevels)
            {
                Assert.IsNotNull(accessLevel);
                // List.Find returns null for int? when nothing matches, so this asserts that the
                // level is present in obj2.
                Assert.IsNotNull(obj2.accessLevels.Find(x => x == accessLevel));
            }
        }

        public static void Modify(Credential credential)
        {
            try
            {
                // Sends the whole object via PUT to its own id; any exception becomes a test
                // failure with a readable message.
                CredentialApi.modifyCredential(credential.id, credential);
            } catch (Exception ex)
            {
                Assert.Fail("Failed to modify credential.");
            }
        }

        public static void GetAndCompare(Credential credential)
        {
            Credential getCredential = null;
            try
            {
                // Reads the stored record back by id so that Compare checks what the server kept,
                // not what was sent.
                getCredential = CredentialApi.getCredential(credential.id);
            } catch (Exception ex)
            {
                Assert.Fail("Unable to get credential.");
            }

            Compare(credential, getCredential);
        }

        /// <summary>
        /// The cardNumber argument is used only when no cached credential exists; once cached,
        /// later calls return the same object whatever is passed. The default 6 is not among
        /// TestSet card numbers.
        /// </summary>
        public Credential GetTestCredential(String cardNumber = "6")
        {
            if (testCredential is null)
            {
                testCredential = new Credential { personId = 2, cardNumber = cardNumber, issueCode = 6,
                    pin = 6, activeFrom = "2010-01-02 01:23:45", activeTo = "2011-02-03 12:34:56",
                    antipassbackExempt = true, extendedAccess = true,
                    accessLevels = new List<int?> { 1, 2, 7 } };

                try
                {
                    // The id returned by the POST is written into the cached object, so later PUT,
                    // GET and DELETE calls address the stored record.
                    testCredential.id = CredentialApi.addCredential(testCredential);
                }
                catch (Exception ex)
                {
                    Assert.Fail("Failed to add test credential.");
                }
            }

            return testCredential;
        }
        #endregion

        #region Cleanup Methods
        [TestCleanup]
        public void CleanupSingleTest()
        {
            // Runs after every test, so each test starts with an empty cache and leaves no extra
            // credential behind to upset the count checks in the list tests.
            if (testCredential != null)
            {
                try
                {
                    CredentialApi.deleteCredential(testCredential.id);
                    // Cleared only after a successful delete; a failed delete fails the test
                    // instead.
                    testCredential = null;
                }
                catch (Exception ex)
                {
                    Assert.Fail("Failed to delete credential.");
                }
            }
        }
        #endregion

        #region TestGETCredentials
        [TestMethod]
        public void TestGetCredentials()
        {
            List<Credential> credentials = null;
            try
            {
                // Four nulls send no paging or filter, so the full set is expected; exceptions are
                // swallowed and show up as the null assertion below.
                credentials = CredentialApi.getCredentials(null, null, null, null);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            Assert.IsTrue(credentials.Count == TestSet.Count);
            for(int i = 0; i < credentials.Count; i++)
            {
                Compare(credentials[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetCredentials_Limit()
        {
            // Runs the shared integer-parameter check on limit with 1 and 250 before checking real
            // paging.
            TestIntegerParameter("GET", "/credentials", null, null, "limit", 1, 250);

            List<Credential> credentials = null;
            try
            {
                credentials = CredentialApi.getCredentials(2, null, null, null);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            // Limit 2 with no start returns the first two records, TestSet[0] and TestSet[1].
            Assert.IsTrue(credentials.Count == 2);
            for (int i = 0; i < credentials.Count; i++)
            {
                Compare(credentials[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetCredentials_Start()
        {
            TestIntegerParameter("GET", "/credentials", null, null, "start", 0, null);

            List<Credential> credentials = null;
            try
            {
                credentials = CredentialApi.getCredentials(null, 2, null, null);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            // Start is one-based here: start 2 skips only the first record, so 4 records come back
            // and result i matches TestSet[i + 1].
            Assert.IsTrue(credentials.Count == TestSet.Count - 1);
            for (int i = 0; i < credentials.Count; i++)
            {
                Compare(credentials[i], TestSet[i + 1]);
            }
        }

        [TestMethod]
        public void TestGetCredentials_LimitAndStart()
        {
            List<Credential> credentials = null;
            try
            {
                // Start 2 and limit 3 give records two to four, TestSet[1] to TestSet[3].
                credentials = CredentialApi.getCredentials(3, 2, null, null);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            Assert.IsTrue(credentials.Count == 3);
            for (int i = 0; i < credentials.Count; i++)
            {
                Compare(credentials[i], TestSet[i + 1]);
            }
        }

        [TestMethod]
        public void TestGetCredentials_PersonID()
        {
            List<Credential> credentials = null;
            try
            {
                credentials = CredentialApi.getCredentials(null, null, 3, null);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            // Person 3 owns ids 3, 4 and 5, so result i matches TestSet[i + 2].
            Assert.IsTrue(credentials.Count == 3);
            for (int i = 0; i < credentials.Count; i++)
            {
                Compare(credentials[i], TestSet[i + 2]);
            }
        }

        [TestMethod]
        public void TestGetCredentials_PersonIDAndLimit()
        {
            List<Credential> credentials = null;
            try
            {
                // Limit applies after the person filter: of person 3's three records only ids 3
                // and 4 come back.
                credentials = CredentialApi.getCredentials(2, null, 3, null);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            Assert.IsTrue(credentials.Count == 2);
            for (int i = 0; i < credentials.Count; i++)
            {
                Compare(credentials[i], TestSet[i + 2]);
            }
        }

        [TestMethod]
        public void TestGetCredentials_CardNumber()
        {
            TestIntegerParameter("GET", "/credentials", null, null, "cardNumber");

            List<Credential> credentials = null;
            try
            {
                credentials = CredentialApi.getCredentials(null, null, null, "4");
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credentials);
            Assert.IsTrue(credentials.Count == 1);
            // Card number 4 belongs only to the fourth record, id 4.
            Compare(credentials[0], TestSet[3]);
        }

        #endregion

        #region TestPOSTCredentials

        [TestMethod]
        public void TestAddCredential()
        {
            GetAndCompare(GetTestCredential());
        }

        [TestMethod]
        public void TestAddCredentialMaxCardNumber()
        {
            // Because cleanup cleared the cache before this test, the maximum card number is used
            // for a freshly posted credential.
            GetAndCompare(GetTestCredential(CARD_NUMBER_MAX));
        }

        [TestMethod]
        public void TestAddCredential_InvalidData()
        {
            // The credential is already stored, so resending it with valid data is expected to be
            // refused as a duplicate-style service error rather than a bad request.
            Credential credential = GetTestCredential();
            int? personId = credential.personId;
            credential.personId = null;
            CatchErrorCode(() => CredentialApi.addCredential(credential), BAD_REQUEST_ERROR_CODE);

            credential.personId = personId;
            // With personId restored, the body is well formed again, and the service-level error
            // comes from the record already existing.
            CatchErrorCode(() => CredentialApi.addCredential(credential), WEB_SERVICE_ERROR_CODE);
            
            string cardNumber = credential.cardNumber;
            credential.cardNumber = null;
            CatchErrorCode(() => CredentialApi.addCredential(credential), BAD_REQUEST_ERROR_CODE);

            // Card number 1 already belongs to TestSet[0], so this value is well formed but
            // expected to be rejected by the service.
            credential.cardNumber = "1";
            CatchErrorCode(() => CredentialApi.addCredential(credential), WEB_SERVICE_ERROR_CODE);

            // Non-numeric card numbers are expected to be refused as a bad request.
            credential.cardNumber = "abcd";
            CatchErrorCode(() => CredentialApi.addCredential(credential), BAD_REQUEST_ERROR_CODE);

            credential.cardNumber = CARD_NUMBER_OVERMAX;
            CatchErrorCode(() => CredentialApi.addCredential(credential), BAD_REQUEST_ERROR_CODE);

            // Each field is restored after its probes, so every later probe differs from a valid
            // body in one field only.
            credential.cardNumber = cardNumber;

            int? issueCode = credential.issueCode;
            // A well-formed issue code that the test expects the service to reject.
            credential.issueCode = 32767;
            CatchErrorCode(() => CredentialApi.addCredential(credential), WEB_SERVICE_ERROR_CODE);

            credential.issueCode = issueCode;

            List<int?> accessLevels = credential.accessLevels;
            // A null entry inside the access-level list is expected to make the body malformed.
            credential.accessLevels = new List<int?> { null, 1};
            CatchErrorCode(() => CredentialApi.addCredential(credential), BAD_REQUEST_ERROR_CODE);

            // A numeric but unusable access level is expected to produce a service error, not a
            // bad request.
            credential.accessLevels = new List<int?> { 1, int.MaxValue };
            CatchErrorCode(() => CredentialApi.addCredential(credential), WEB_SERVICE_ERROR_CODE);

            credential.accessLevels = accessLevels;
        }
        #endregion

        #region TestGETCredentialID

        [TestMethod]
        public void TestGetCredential()
        {
            Credential credential = null;
            try
            {
                // Id 2 is TestSet[1]; exceptions are swallowed so a failed call shows up as the
                // null assertion.
                credential = CredentialApi.getCredential(2);
            }
            catch (Exception ex) { }

            Assert.IsNotNull(credential);
            Compare(credential, TestSet[1]);
        }

        [TestMethod]
        public void TestGetCredential_ItemNotFound()
        {
            // Ids 1 to 5 are seeded and cleanup deletes any added credential, so id 6 is expected
            // to be absent.
            CatchErrorCode(() => CredentialApi.getCredential(6), NOT_FOUND_ERROR_CODE);
        }
        #endregion

        #region TestPUTCredentialID

        [TestMethod]
        public void TestModifyCredential()
        {
            // credential and testCredential refer to the same cached object, so the edits below
            // through either name accumulate: each step changes one more field, PUTs the whole
            // object and reads it back.
            Credential credential = GetTestCredential();

            credential.personId = 3;
            Modify(credential);
            GetAndCompare(credential);

            // Card 7 is not among TestSet card numbers, so this change is expected to be accepted.
            credential.cardNumber = "7";
            Modify(credential);
            GetAndCompare(credential);

            testCredential.issueCode = 7;
            Modify(credential);
            GetAndCompare(credential);

            testCredential.pin = 7;
            Modify(credential);
            GetAndCompare(credential);

            testCredential.activeFrom = "2000-12-30 05:43:21";
            Modify(credential);
            GetAndCompare(credential);

            // Sending null checks that an end date can be cleared through PUT and reads back as
            // null.
            testCredential.activeTo = null;
            Modify(credential);
            GetAndCompare(credential);

            testCredential.antipassbackExempt = false;
            Modify(credential);
            GetAndCompare(credential);

            testCredential.extendedAccess = false;
            Modify(credential);
            GetAndCompare(credential);

            // Replaces the list rather than editing it; Compare ignores order, so only the set of
            // levels matters.
            testCredential.accessLevels = new List<int?> {3, 4, 8};
            Modify(credential);
            GetAndCompare(credential);
        }

        [TestMethod]
        public void TestUpdateCredential_InvalidData()
        {
            Credential credential = GetTestCredential();
            int? personId = credential.personId;
            credential.personId = null;
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), BAD_REQUEST_ERROR_CODE);

            // A well-formed person id that the test expects the service to reject.
            credential.personId = 4;
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), WEB_SERVICE_ERROR_CODE);

            credential.personId = personId;
            string cardNumber = credential.cardNumber;
            credential.cardNumber = null;
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), BAD_REQUEST_ERROR_CODE);

            // Reusing TestSet[0]'s card number on another record is expected to be refused by the
            // service.
            credential.cardNumber = "1";
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), WEB_SERVICE_ERROR_CODE);

            credential.cardNumber = CARD_NUMBER_OVERMAX;
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), BAD_REQUEST_ERROR_CODE);

            credential.cardNumber = cardNumber;

            // Not restored afterwards; the remaining probes therefore also carry this issue code.
            credential.issueCode = 32767;
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), WEB_SERVICE_ERROR_CODE);

            List<int?> accessLevels = credential.accessLevels;
            // The null entry is expected to make the body malformed, so bad request is expected
            // even though int.MaxValue alone gives a service error below.
            credential.accessLevels = new List<int?> { null, int.MaxValue };
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), BAD_REQUEST_ERROR_CODE);

            credential.accessLevels = new List<int?> { 1, int.MaxValue };
            CatchErrorCode(() => CredentialApi.modifyCredential(credential.id, credential), WEB_SERVICE_ERROR_CODE);

            credential.accessLevels = accessLevels;
        }

        #endregion

        #region TestDELETECredentialID

        [TestMethod]
        public void TestRemoveCredential()
        {
            GetTestCredential();

            try
            {
                // Exceptions become an explicit failure so that a failed delete is not mistaken
                // for the not-found check that follows.
                CredentialApi.deleteCredential(testCredential.id);
            } catch (Exception ex)
            {
                Assert.Fail("Failed to delete credential.");
            }

            // Reading the deleted id must now report not found.
            CatchErrorCode(() => CredentialApi.getCredential(testCredential.id), NOT_FOUND_ERROR_CODE);
            // Cleared so that CleanupSingleTest does not try to delete the record again, which
            // would fail the test.
            testCredential = null;
        }

        [TestMethod]
        public void TestDeleteCredential_ItemNotFound()
        {
            // Deleting an id outside the five seeded ones is expected to report not found.
            CatchErrorCode(() => CredentialApi.deleteCredential(6), NOT_FOUND_ERROR_CODE);
        }
        #endregion
    }
}
