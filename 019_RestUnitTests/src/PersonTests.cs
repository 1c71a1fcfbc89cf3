/*
 * Exercises the persons endpoints through one static PersonsApi client built from
 * Environment.Instance.BasePath. Read tests assume the server holds exactly the three TestSet
 * records, in that order, and check results field by field with Compare. Write tests keep the
 * record they create in the static testPerson so CleanupSingleTest can delete it if a test stops
 * partway. Error tests use CatchErrorCode and the error code constants from TestBase, and Invoke
 * and GetFunctions give TestBase a raw request path and the endpoint list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Api;
using Swagger.Client.Common;
using Swagger.Client.Model;

namespace RestUnitTests
{
    [TestClass]
    public class PersonTests: TestBase
    {
        public static readonly PersonsApi PersonApi = new PersonsApi(Environment.Instance.BasePath);

        /// <summary>
        /// Expected server contents in listing order; index i holds id i+1, which the paging tests
        /// rely on when comparing against TestSet[i+1]. Person 3's field ids 1, 3 and 5 leave gaps
        /// on purpose.
        /// </summary>
        public static readonly List<Person> TestSet = new List<Person>()
        {
            new Person() {  id = 1, 
                            firstname = "Administrator", 
                            middlename = "", 
                            lastname = "", 
                            userDefinedFields = new List<CustomPersonData>() { }, },
            new Person() {  id = 2,
                            firstname = "F1", 
                            middlename = "M1", 
                            lastname = "L1", 
                            userDefinedFields = new List<CustomPersonData>() 
                            { 
                                new CustomPersonData(){id = 1, data = "F1 M1 L1 Field1"},
                                new CustomPersonData(){id = 2, data = "F1 M1 L1 Field2"},
                                new CustomPersonData(){id = 3, data = "F1 M1 L1 Field3"},
                                new CustomPersonData(){id = 4, data = "F1 M1 L1 Field4"},
                                new CustomPersonData(){id = 5, data = "F1 M1 L1 Field5"},
                                new CustomPersonData(){id = 6, data = "F1 M1 L1 Field6"},
                            }, },
            new Person() {  id = 3,
                            firstname = "F2", 
                            middlename = "M2", 
                            lastname = "L2", 
                            userDefinedFields = new List<CustomPersonData>() 
                            { 
                                new CustomPersonData(){id = 1, data = "F2 M2 L2 Field1"},
                                new CustomPersonData(){id = 3, data = "F2 M2 L2 Field3"},
                                new CustomPersonData(){id = 5, data = "F2 M2 L2 Field5"},
                            }, },
        };

        /// <summary>
        /// Record made by the running test; if it still has an id when a test ends, the server
        /// holds it and cleanup deletes it. Being static, it is shared by every test in the class.
        /// </summary>
        private static Person testPerson = null;

        /// <summary>
        /// Uses the client's own invoker and base path, passing method, path, query parameters and
        /// body through unchanged, with two new empty dictionaries for the remaining arguments.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            return PersonApi.getInvoker().invokeAPI(PersonApi.getBasePath(), path,
                method, parameters, body, new Dictionary<string, string>(),
                new Dictionary<string, object>());
        }

        /// <summary>
        /// Seven method and path pairs; {int} marks the numeric id segment.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            return new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("GET", "/persons"),
                new KeyValuePair<string, string>("POST", "/persons"),
                new KeyValuePair<string, string>("GET", "/persons/{int}"),
                new KeyValuePair<string, string>("PUT", "/persons/{int}"),
                new KeyValuePair<string, string>("DELETE", "/persons/{int}"),
                new KeyValuePair<string, string>("GET", "/persons/{int}/picture"),
                new KeyValuePair<string, string>("PUT", "/persons/{int}/picture"),
            };
        }

        /// <summary>
        /// Ids and all three names must match exactly; custom fields are matched by id, not
        /// position, so reordered fields still pass. Equal counts plus every obj1 field found in
        /// obj2 amounts to set equality when obj1's field ids are distinct. A null name or field
        /// list on obj1 throws rather than failing an assertion.
        /// </summary>
        public static void Compare(Person obj1, Person obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.firstname.Equals(obj2.firstname));
            Assert.IsTrue(obj1.middlename.Equals(obj2.middlename));
            Assert.IsTrue(obj1.lastname.Equals(obj2.lastname));
            Assert.IsTrue(obj1.userDefinedFields.Count == obj2.userDefinedFields.Count);
            foreach(var field1 in obj1.userDefinedFields)
            {
                CustomPersonData field2 = obj2.userDefinedFields.Find(x => x.id == field1.id);
                Assert.IsNotNull(field2);
                Assert.IsTrue(field1.data.Equals(field2.data));
            }
        }

        /// <summary>
        /// With update false it only re-reads, as right after an add. A failed modify fails at
        /// once; a failed read is swallowed so it surfaces as the IsNotNull assertion. The local
        /// object is the expected value, so everything sent must come back unchanged.
        /// </summary>
        public static void UpdateGetAndCompare(Person person, bool update = true)
        {
            if (update)
            {
                try
                {
                    PersonApi.modifyPerson(person.id, person);
                }
                catch
                {
                    Assert.Fail("Failed to modify person.");
                }
            }

            Person person2 = null;
            try
            {
                person2 = PersonApi.getPerson(person.id);
            }
            catch{}

            Assert.IsNotNull(person2);
            Compare(person, person2);
        }

        /// <summary>
        /// Runs after each test. It deletes only when the record got an id, so a test whose adds
        /// were all rejected leaves nothing to remove; a successful delete clears testPerson for
        /// the next test.
        /// </summary>
        [TestCleanup]
        public void CleanupSingleTest()
        {
            if (testPerson != null)
            {
                if (testPerson.id.HasValue)
                {
                    try
                    {
                        PersonApi.deletePerson(testPerson.id);
                        testPerson = null;
                    }
                    catch
                    {
                        Assert.Fail("Failed to delete person.");
                    }
                }
            }
        }

        [TestMethod]
        public void TestGetPersons()
        {
            List<Person> persons = null;
            try
            {
                // All five filters null: the result must equal TestSet in count and in order.
                persons = PersonApi.getPersons(null, null, null, null, null);
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == TestSet.Count);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetPersons_Limit()
        {
            TestIntegerParameter("GET", "/persons", null, null, "limit", 1, 250);
            
            List<Person> persons = null;
            try
            {
                // limit 2 should return the first two records, ids 1 and 2.
                persons = PersonApi.getPersons(2, null, null, null, null);
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == 2);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetPersons_Start()
        {
            TestIntegerParameter("GET", "/persons", null, null, "start", 0, null);
            
            List<Person> persons = null;
            try
            {
                // With start 2 the test expects 3 - 1 = 2 records, persons[0] matching TestSet[1]
                // (id 2), so it treats start as 1-based.
                persons = PersonApi.getPersons(null, 2, null, null, null);
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == TestSet.Count - 1);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i+1]);
            }
        }

        [TestMethod]
        public void TestGetPersons_LimitAndStart()
        {
            List<Person> persons = null;
            try
            {
                // limit 1 with start 2: exactly one record, id 2.
                persons = PersonApi.getPersons(1, 2, null, null, null);
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == 1);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i+1]);
            }
        }

        [TestMethod]
        public void TestGetPersons_Firstname()
        {            
            List<Person> persons = null;
            try
            {
                // The two expected matches are ids 2 and 3; Administrator is not among them.
                persons = PersonApi.getPersons(null, null, "F", null, null);
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == 2);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i+1]);
            }
        }

        [TestMethod]
        public void TestGetPersons_Middlename()
        {
            List<Person> persons = null;
            try
            {
                // Administrator's middle name is empty, so only ids 2 and 3 are expected.
                persons = PersonApi.getPersons(null, null, null, "M", null);
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == 2);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i+1]);
            }
        }

        [TestMethod]
        public void TestGetPersons_Lastname()
        {
            List<Person> persons = null;
            try
            {
                persons = PersonApi.getPersons(null, null, null, null, "L");
            }
            catch { }

            Assert.IsNotNull(persons);
            Assert.IsTrue(persons.Count == 2);
            for (int i = 0; i < persons.Count; i++)
            {
                Compare(persons[i], TestSet[i+1]);
            }
        }

        [TestMethod]
        public void TestGetPerson()
        {
            Person person = null;
            try
            {
                // Id 2 corresponds to TestSet[1].
                person = PersonApi.getPerson(2);
            }
            catch { }

            Assert.IsNotNull(person);
            Compare(person, TestSet[1]);
        }

        [TestMethod]
        public void TestGetPerson_ItemNotFound()
        {
            // Id 4 is one past the highest id in TestSet.
            CatchErrorCode(() => PersonApi.getPerson(4), NOT_FOUND_ERROR_CODE);
        }

        [TestMethod]
        public void TestAddModifyDeletePerson()
        {
            // No id is set here; the id the server returns is stored back so later modifies,
            // reads, delete and cleanup address the new record.
            testPerson = new Person()
            {
                firstname = "Test First Name",
                middlename = "Test Middle Name",
                lastname = "Test Last Name",
                userDefinedFields = new List<CustomPersonData>() 
                            { 
                                new CustomPersonData(){id = 1, data = "Field 1"},
                                new CustomPersonData(){id = 6, data = "Field 6"},
                            }
            };
            
            try
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }
            catch
            {
                Assert.Fail("Failed to add a person.");
            }
            UpdateGetAndCompare(testPerson, false);

            // Each step changes one field, saves and re-reads, so a failure points at that field.
            testPerson.firstname = "Mod First Name";
            UpdateGetAndCompare(testPerson);

            testPerson.middlename = "Mod Middle Name";
            UpdateGetAndCompare(testPerson);

            testPerson.lastname = "Mod Last Name";
            UpdateGetAndCompare(testPerson);

            // New field ids replace both old ones; Compare's count check catches any old field the
            // server kept.
            testPerson.userDefinedFields = new List<CustomPersonData>() 
            { 
                new CustomPersonData(){id = 2, data = "Field 2"},
                new CustomPersonData(){id = 5, data = "Field 5"},
            };
            UpdateGetAndCompare(testPerson);

            try
            {
                PersonApi.deletePerson(testPerson.id);
            }
            catch
            {
                Assert.Fail("Failed to delete person.");
            }

            // After delete, reading the same id must give not found.
            CatchErrorCode(() => PersonApi.getPerson(testPerson.id), NOT_FOUND_ERROR_CODE);

            // Cleared so cleanup does not try to delete the record again.
            testPerson = null;
        }

        [TestMethod]
        public void TestAddPerson_InvalidData()
        {
            testPerson = new Person()
            {
                id = null,
                firstname = "Test First Name",
                middlename = "Test Middle Name",
                lastname = "Test Last Name",
                userDefinedFields = new List<CustomPersonData>() 
                            { 
                                new CustomPersonData(){id = 1, data = "Field 1"},
                                new CustomPersonData(){id = 6, data = "Field 6"},
                            }
            };

            // Each block nulls one required value, expects bad request, then restores it, so every
            // attempt differs from valid data in one place. The id assignment inside the lambda
            // runs only if an add unexpectedly succeeds, leaving an id for cleanup to delete.
            string firstname = testPerson.firstname;
            testPerson.firstname = null;
            CatchErrorCode(() =>
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }, BAD_REQUEST_ERROR_CODE);
            testPerson.firstname = firstname;

            string middlename = testPerson.middlename;
            testPerson.middlename = null;
            CatchErrorCode(() =>
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }, BAD_REQUEST_ERROR_CODE);
            testPerson.middlename = middlename;

            string lastname = testPerson.lastname;
            testPerson.lastname = null;
            CatchErrorCode(() =>
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }, BAD_REQUEST_ERROR_CODE);
            testPerson.lastname = lastname;

            // Same check for the first custom field's id, then its data.
            int? id1 = testPerson.userDefinedFields[0].id;
            testPerson.userDefinedFields[0].id = null;
            CatchErrorCode(() =>
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }, BAD_REQUEST_ERROR_CODE);
            testPerson.userDefinedFields[0].id = id1;

            string data1 = testPerson.userDefinedFields[0].data;
            testPerson.userDefinedFields[0].data = null;
            CatchErrorCode(() =>
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }, BAD_REQUEST_ERROR_CODE);
            testPerson.userDefinedFields[0].data = data1;
        }

        [TestMethod]
        public void TestModifyPerson_InvalidData()
        {
            // Starts from stored person 2 so that the nulled value is the only invalid one in each
            // request.
            Person person = null;
            try
            {
                person = PersonApi.getPerson(2);
            }
            catch { }

            string firstname = person.firstname;
            person.firstname = null;
            CatchErrorCode(() =>
            {
                PersonApi.modifyPerson(person.id, person);
            }, BAD_REQUEST_ERROR_CODE);
            person.firstname = firstname;

            string middlename = person.middlename;
            person.middlename = null;
            CatchErrorCode(() =>
            {
                PersonApi.modifyPerson(person.id, person);
            }, BAD_REQUEST_ERROR_CODE);
            person.middlename = middlename;

            string lastname = person.lastname;
            person.lastname = null;
            CatchErrorCode(() =>
            {
                PersonApi.modifyPerson(person.id, person);
            }, BAD_REQUEST_ERROR_CODE);
            person.lastname = lastname;

            // The first field as returned by the server, restored after the check.
            int? id1 = person.userDefinedFields[0].id;
            person.userDefinedFields[0].id = null;
            CatchErrorCode(() =>
            {
                PersonApi.modifyPerson(person.id, person);
            }, BAD_REQUEST_ERROR_CODE);
            person.userDefinedFields[0].id = id1;

            string data1 = person.userDefinedFields[0].data;
            person.userDefinedFields[0].data = null;
            CatchErrorCode(() =>
            {
                PersonApi.modifyPerson(person.id, person);
            }, BAD_REQUEST_ERROR_CODE);
            person.userDefinedFields[0].data = data1;
        }

        [TestMethod]
        public void TestDeletePerson_ItemNotFound()
        {
            // Id 4 again, outside TestSet, for delete.
            CatchErrorCode(() => PersonApi.deletePerson(4), NOT_FOUND_ERROR_CODE);
        }

        [TestMethod]
        public void TestGetPersonPicture_ItemNotFound()
        {
            // Same missing id for reading a picture.
            CatchErrorCode(() => PersonApi.getPersonPicture(4), NOT_FOUND_ERROR_CODE);
        }

        [TestMethod]
        public void TestUploadPersonPicture()
        {
            byte[] image = null;
            try
            {
                // Person 1's stored picture supplies a valid image, so this test needs that record
                // to have one.
                image = PersonApi.getPersonPicture(1);
            }
            catch { }

            Assert.IsNotNull(image);
            Assert.IsTrue(image.Length > 0);

            // No custom fields are set on this record. testPerson is not cleared at the end, so
            // CleanupSingleTest deletes it afterwards.
            testPerson = new Person()
            {
                firstname = "Test First Name",
                middlename = "Test Middle Name",
                lastname = "Test Last Name",
            };

            try
            {
                testPerson.id = PersonApi.addPerson(testPerson);
            }
            catch
            {
                Assert.Fail("Failed to add a person.");
            }

            try
            {
                PersonApi.uploadPersonPicture(testPerson.id, image);
            }
            catch
            {
                Assert.Fail("Failed to upload a picture.");
            }

            // Not wrapped in try, so an exception fails the test directly; only a non-empty result
            // is checked, not byte equality with the upload.
            byte[] image2 = PersonApi.getPersonPicture(testPerson.id);
            Assert.IsNotNull(image2);
            Assert.IsTrue(image2.Length > 0);
        }

        [TestMethod]
        public void TestUploadPersonPicture_ItemNotFound()
        {
            // Same missing id for upload; the three bytes are never read as an image if the id is
            // rejected.
            CatchErrorCode(() => PersonApi.uploadPersonPicture(4, new byte[]{1,2,3}), NOT_FOUND_ERROR_CODE);
        }        
    }
}
