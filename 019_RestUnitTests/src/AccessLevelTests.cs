/*
 * Runs the access-level endpoints of a live REST service through list, paging, fetch, create,
 * modify and delete tests, checking what comes back against fixed expected data. TestSet describes
 * the eight levels the service must already hold, in order, built from ids in the reader group,
 * reader and schedule fixtures of other test classes. CreateTestObject posts a level and records
 * its new id, then UpdateGetAndCompare optionally puts it and reads it back, and Compare asserts
 * each field and each schedule row in list order. Tests that create a level keep it in the static
 * testAccessLevel so that the per-test cleanup deletes it. All creating tests start from the
 * single shared defaultAccessLevel object, so its id and any edits stay on it for the rest of the
 * run.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using Swagger.Client.Model;
using System.Net;
using Swagger.Client.Api;

namespace RestUnitTests
{
    /// <summary>
    /// Takes CatchErrorCode, TestIntegerParameter and the error-code constants from TestBase, and
    /// supplies Invoke and GetFunctions to it.
    /// </summary>
    [TestClass]
    public class AccessLevelTests : TestBase
    {
        /// <summary>
        /// Shared client for every call in the class; its base path is read once, from
        /// Environment.Instance, when the type is first initialized.
        /// </summary>
        public static readonly AccessLevelsApi AccessLevelApi = new AccessLevelsApi(Environment.Instance.BasePath);
        /// <summary>
        /// Eight access levels, ids 1 to 8, that the list and fetch tests expect the service to
        /// return in exactly this order. Entries take ids from the ReaderGroupTests, ReaderTests
        /// and ScheduleTests fixtures, so those lists must hold at least 4, 4 and 7 entries, or
        /// this initializer throws when the class is first used.
        /// </summary>
        public static readonly List<AccessLevel> TestSet = new List<AccessLevel>
        {
            new AccessLevel
            {
                // Levels 1 and 2 mix one reader-group row with one reader row, 3 to 5 have
                // reader-group rows only and 6 to 8 reader rows only; the unused lists are empty
                // rather than null, so Compare's Count checks never meet a null.
                id = 1,
                name = "Access Level 1",
                readerGroupSchedules = new List<ReaderGroupSchedule>
                {
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[0].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    }
                },
                readerSchedules = new List<ReaderSchedule>
                {
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[1].id,
                        scheduleId = ScheduleTests.TestSet[4].id
                    }
                }
            },
            new AccessLevel
            {
                id = 2,
                name = "Access Level 2",
                readerGroupSchedules = new List<ReaderGroupSchedule>
                {
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[1].id,
                        scheduleId = ScheduleTests.TestSet[5].id
                    }
                },
                readerSchedules = new List<ReaderSchedule>
                {
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[0].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    }
                }
            },
            new AccessLevel
            {
                id = 3,
                name = "Access Level 3",
                readerGroupSchedules = new List<ReaderGroupSchedule>
                {
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[2].id,
                        scheduleId = ScheduleTests.TestSet[3].id
                    }
                },
                readerSchedules = new List<ReaderSchedule>() { }
            },
            new AccessLevel
            {
                id = 4,
                name = "Access Level 4",
                readerGroupSchedules = new List<ReaderGroupSchedule>
                {
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[3].id,
                        scheduleId = ScheduleTests.TestSet[2].id
                    }
                },
                readerSchedules = new List<ReaderSchedule>() { }
            },
            new AccessLevel
            {
                id = 5,
                name = "Access Level 5",
                readerGroupSchedules = new List<ReaderGroupSchedule>
                {
                    new ReaderGroupSchedule
                    {
                        // Level 5 pairs all four reader-group fixtures with the same first
                        // schedule, and Compare expects these rows back in this order.
                        readerGroupId = ReaderGroupTests.TestSet[0].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    },
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[1].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    },
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[2].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    },
                    new ReaderGroupSchedule
                    {
                        readerGroupId = ReaderGroupTests.TestSet[3].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    }
                },
                readerSchedules = new List<ReaderSchedule>() { }
            },
            new AccessLevel
            {
                id = 6,
                name = "Access Level 6",
                readerGroupSchedules = new List<ReaderGroupSchedule>{},
                readerSchedules = new List<ReaderSchedule>
                {
                    new ReaderSchedule
                    {
                        // Level 6 links all four reader fixtures, each to a different schedule.
                        readerId = ReaderTests.TestSet[0].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    },
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[1].id,
                        scheduleId = ScheduleTests.TestSet[3].id
                    },
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[2].id,
                        scheduleId = ScheduleTests.TestSet[1].id
                    },
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[3].id,
                        scheduleId = ScheduleTests.TestSet[2].id
                    }
                }
            },
            new AccessLevel
            {
                id = 7,
                name = "Access Level 7",
                readerGroupSchedules = new List<ReaderGroupSchedule>{},
                readerSchedules = new List<ReaderSchedule>
                {
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[0].id,
                        scheduleId = ScheduleTests.TestSet[4].id
                    },
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[3].id,
                        scheduleId = ScheduleTests.TestSet[6].id
                    }
                }
            },
            new AccessLevel
            {
                id = 8,
                name = "Access Level 8",
                readerGroupSchedules = new List<ReaderGroupSchedule>{},
                readerSchedules = new List<ReaderSchedule>
                {
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[1].id,
                        scheduleId = ScheduleTests.TestSet[0].id
                    },
                    new ReaderSchedule
                    {
                        readerId = ReaderTests.TestSet[3].id,
                        scheduleId = ScheduleTests.TestSet[4].id
                    }
                }
            }
        };
        
        /// <summary>
        /// Template for the create, modify and delete tests; it has no id, so the service assigns
        /// one. Tests put this same instance into testAccessLevel rather than a copy, so the id set
        /// by CreateTestObject and edits such as the new name in TestModifyAccessLevel stay on it
        /// for later tests in the same run.
        /// </summary>
        private static readonly AccessLevel defaultAccessLevel = new AccessLevel
        {
            name = "Test Name",
            readerGroupSchedules = new List<ReaderGroupSchedule>
            {
                new ReaderGroupSchedule
                {
                    readerGroupId = ReaderGroupTests.TestSet[0].id,
                    scheduleId = ScheduleTests.TestSet[0].id
                },
                new ReaderGroupSchedule
                {
                    readerGroupId = ReaderGroupTests.TestSet[1].id,
                    scheduleId = ScheduleTests.TestSet[1].id
                }
            },
            readerSchedules = new List<ReaderSchedule>
            {
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[0].id,
                    scheduleId = ScheduleTests.TestSet[1].id
                },
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[1].id,
                    scheduleId = ScheduleTests.TestSet[2].id
                }
            }
        };
        /// <summary>
        /// Level created by the running test, if any; CleanupSingleTest deletes it when it has an
        /// id, and tests set it back to null when nothing of theirs is left on the service.
        /// </summary>
        private static AccessLevel testAccessLevel = null;
        
        /// <summary>
        /// Raw call used by the base class: it forwards to the generated client's invoker with the
        /// base path, the path and the method in that order, which is not the method-then-path
        /// order of this signature, and fills the last two arguments with fresh empty dictionaries.
        /// </summary>
        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            return AccessLevelApi.getInvoker().invokeAPI(AccessLevelApi.getBasePath(), path, method, parameters, body, new Dictionary<string, string>(), new Dictionary<string, dynamic>());
        }

        #region Utility Methods

        /// <summary>
        /// Method and path pairs for the five access-level endpoints, handed to the base class,
        /// with {int} standing where the numeric id goes.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            return new List<KeyValuePair<string, string>>{
                new KeyValuePair<string, string>("GET", "/accessLevels"),
                new KeyValuePair<string, string>("POST", "/accessLevels"),
                new KeyValuePair<string, string>("GET", "/accessLevels/{int}"),
                new KeyValuePair<string, string>("PUT", "/accessLevels/{int}"),
                new KeyValuePair<string, string>("DELETE", "/accessLevels/{int}"),
            };
        }
        
        /// <summary>
        /// Asserts that two levels match on id, name and both schedule lists, by count and then by
        /// position, so the same rows in a different order fail. obj1.name and all four lists must
        /// be non-null, since a null there throws instead of failing an assert.
        /// </summary>
        public static void Compare(AccessLevel obj1, AccessLevel obj2)
        {
            Assert.IsTrue(obj1.id == obj2.id);
            Assert.IsTrue(obj1.name.Equals(obj2.name));
            Assert.IsTrue(obj1.readerGroupSchedules.Count == obj2.readerGroupSchedules.Count);
            // Rows are paired by index; the count check just above guarantees that obj2 has an
            // element at each i.
            for (int i = 0; i < obj1.readerGroupSchedules.Count; i++)
            {
                var group1 = obj1.readerGroupSchedules[i];
                var group2 = obj2.readerGroupSchedules[i];
                Assert.IsNotNull(group1);
                Assert.IsNotNull(group2);
                Assert.IsTrue(group1.readerGroupId == group2.readerGroupId);
                Assert.IsTrue(group1.scheduleId == group2.scheduleId);
            }
            Assert.IsTrue(obj1.readerSchedules.Count == obj2.readerSchedules.Count);
            for (int i = 0; i < obj1.readerSchedules.Count; i++)
            {
                var schedule1 = obj1.readerSchedules[i];
                var schedule2 = obj2.readerSchedules[i];
                Assert.IsNotNull(schedule1);
                Assert.IsNotNull(schedule2);
                Assert.IsTrue(schedule1.readerId == schedule2.readerId);
                Assert.IsTrue(schedule1.scheduleId == schedule2.scheduleId);
            }
        }
        
        /// <summary>
        /// With update true the level is PUT first; in both cases it is then fetched by id and the
        /// stored copy is compared with the given object, so after a modify this proves the change
        /// was saved.
        /// </summary>
        public static void UpdateGetAndCompare(AccessLevel accessLevel, bool update = true)
        {
            if (update)
            {
                try
                {
                    AccessLevelApi.modifyAccessLevel(accessLevel.id, accessLevel);
                }
                catch
                {
                    Assert.Fail("Failed to modify access level.");
                }
            }
            AccessLevel test = null;
            // A failed GET is swallowed so that the IsNotNull below reports it as a plain
            // assertion failure.
            try
            {
                test = AccessLevelApi.getAccessLevel(accessLevel.id);
            }
            catch
            { }
            Assert.IsNotNull(test);

            Compare(accessLevel, test);
        }

        /// <summary>
        /// Creates obj on the service, writes the returned id into obj, then reads it back without
        /// a PUT to check that every field was stored as sent. Callers keep obj in testAccessLevel
        /// so that cleanup removes it.
        /// </summary>
        public static void CreateTestObject(AccessLevel obj)
        {
            try
            {
                // The id must be set before the read-back, because UpdateGetAndCompare fetches by
                // obj.id.
                obj.id = AccessLevelApi.addAccessLevel(obj);
            }
            catch
            {
                Assert.Fail("Failed to create test object.");
            }
            UpdateGetAndCompare(obj, false);
        }

        #endregion

        #region Test Cases

        /// <summary>
        /// Runs after every test method: deletes the level left in testAccessLevel and clears the
        /// field so the next test starts with nothing to delete. A level without an id is skipped,
        /// and a failed delete fails the test and leaves the field set.
        /// </summary>
        [TestCleanup]
        public void CleanupSingleTest()
        {
            if (testAccessLevel != null)
            {
                if (testAccessLevel.id.HasValue)
                {
                    try
                    {
                        AccessLevelApi.deleteAccessLevel(testAccessLevel.id);
                        testAccessLevel = null;
                    }
                    catch
                    {
                        Assert.Fail("Failed to delete the access level.");
                    }
                }
            }
        }
        
        // --------------------- Get Access Levels ---------------------- // 
        [TestMethod]
        public void TestGetAccessLevels()
        {
            // With both arguments null neither limit nor start is sent, so the full list is
            // expected: exactly TestSet.Count, that is 8, items matching TestSet position by
            // position.
            List<AccessLevel> test = null;
            try
            {
                test = AccessLevelApi.getAccessLevels(null, null);
            }
            catch
            { }
            Assert.IsNotNull(test);
            Assert.IsTrue(test.Count == TestSet.Count);
            for (int i = 0; i < test.Count; i++)
            {
                Compare(test[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetAccessLevels_Limit()
        {
            // Base-class check of the limit query parameter, with 1 and 250 as the extra
            // arguments, before the typed call below checks the returned values.
            TestIntegerParameter("GET", "/accessLevels", null, null, "limit", 1, 250);
            List<AccessLevel> test = null;
            try
            {
                // The first argument is the limit: a limit of 2 must return exactly the first two
                // fixtures, ids 1 and 2.
                test = AccessLevelApi.getAccessLevels(2, null);
            }
            catch
            { }
            Assert.IsNotNull(test);
            Assert.IsTrue(test.Count == 2);
            for (int i = 0; i < test.Count; i++)
            {
                Compare(test[i], TestSet[i]);
            }
        }

        [TestMethod]
        public void TestGetAccessLevels_Start()
        {
            // Same base-class check for the start parameter, with 0 and null as the extra
            // arguments.
            TestIntegerParameter("GET", "/accessLevels", null, null, "start", 0, null);
            List<AccessLevel> test = null;
            try
            {
                // The second argument is start, and it counts from 1: start 2 skips only the first
                // fixture, giving 8 - 1 = 7 items that line up with TestSet[1] through TestSet[7].
                test = AccessLevelApi.getAccessLevels(null, 2);
            }
            catch
            { }
            Assert.IsNotNull(test);
            Assert.IsTrue(test.Count == TestSet.Count - 1);
            for (int i = 0; i < test.Count; i++)
            {
                Compare(test[i], TestSet[i + 1]);
            }
        }

        [TestMethod]
        public void TestGetAccessLevels_LimitAndStart()
        {
            List<AccessLevel> test = null;
            try
            {
                // Limit 3 with start 2: the window begins at the second fixture and stops after
                // three items, so ids 2, 3 and 4 are compared with TestSet[1], TestSet[2] and
                // TestSet[3].
                test = AccessLevelApi.getAccessLevels(3, 2);
            }
            catch
            { }
            Assert.IsNotNull(test);
            Assert.IsTrue(test.Count == 3);
            for (int i = 0; i < test.Count; i++)
            {
                Compare(test[i], TestSet[i + 1]);
            }
        }

        // --------------------- Get Access Level ---------------------- // 
        [TestMethod]
        public void TestGetAccessLevel()
        {
            AccessLevel test = null;
            try
            {
                // Ids start at 1 while TestSet starts at 0, so id 3 is checked against TestSet[2].
                test = AccessLevelApi.getAccessLevel(3);
            }
            catch
            { }
            Assert.IsNotNull(test);
            Compare(test, TestSet[2]);
        }

        [TestMethod]
        public void TestGetAccessLevel_ItemNotFound()
        {
            // Id 9 is one past the eight fixtures; a missing level is expected to produce the 204
            // No Content code, not 404.
            CatchErrorCode(() => AccessLevelApi.getAccessLevel(9), (int)HttpStatusCode.NoContent);
        }

        // --------------------- Add Access Level ---------------------- // 
        [TestMethod]
        public void TestAddAccessLevel()
        {
            // The shared template goes into testAccessLevel, so cleanup deletes the level that
            // CreateTestObject adds.
            testAccessLevel = defaultAccessLevel;
            
            CreateTestObject(testAccessLevel);
        }

        [TestMethod]
        public void TestAddAccessLevel_InvalidData()
        {
            // Each block below breaks one field, expects the create to be rejected with the given
            // code, and restores the field before the next block, so every request differs from a
            // valid level in one field only.
            testAccessLevel = defaultAccessLevel;

            var original = testAccessLevel.name;
            testAccessLevel.name = null;
            // The id is assigned only if the add returns, so when the request is rejected as
            // expected, testAccessLevel.id keeps whatever value it had.
            CatchErrorCode(() => testAccessLevel.id = AccessLevelApi.addAccessLevel(testAccessLevel), BAD_REQUEST_ERROR_CODE);

            // A name already used by fixture level 1 is expected to be rejected as a bad request,
            // the same code as a missing name.
            testAccessLevel.name = TestSet[0].name;
            CatchErrorCode(() => testAccessLevel.id = AccessLevelApi.addAccessLevel(testAccessLevel), BAD_REQUEST_ERROR_CODE);
            testAccessLevel.name = original;

            var originalGroupSchedules = testAccessLevel.readerGroupSchedules;
            testAccessLevel.readerGroupSchedules = new List<ReaderGroupSchedule>()
            {
                new ReaderGroupSchedule
                {
                    // A reader-group id of 1000 is expected to give the web-service error code,
                    // while the same value used as a reader id further down expects a bad request.
                    readerGroupId = 1000,
                    scheduleId = ScheduleTests.TestSet[0].id
                }
            };
            CatchErrorCode(() => testAccessLevel.id = AccessLevelApi.addAccessLevel(testAccessLevel), WEB_SERVICE_ERROR_CODE);

            testAccessLevel.readerGroupSchedules = new List<ReaderGroupSchedule>()
            {
                new ReaderGroupSchedule
                {
                    readerGroupId = ReaderGroupTests.TestSet[0].id,
                    scheduleId = 1000
                }
            };
            CatchErrorCode(() => testAccessLevel.id = AccessLevelApi.addAccessLevel(testAccessLevel), WEB_SERVICE_ERROR_CODE);
            // Putting the saved list back keeps the reader-schedule checks below from also
            // tripping on a bad reader-group row.
            testAccessLevel.readerGroupSchedules = originalGroupSchedules;

            var originalSchedules = testAccessLevel.readerSchedules;
            testAccessLevel.readerSchedules = new List<ReaderSchedule>()
            {
                new ReaderSchedule
                {
                    readerId = 1000,
                    scheduleId = ScheduleTests.TestSet[1].id
                }
            };
            CatchErrorCode(() => testAccessLevel.id = AccessLevelApi.addAccessLevel(testAccessLevel), BAD_REQUEST_ERROR_CODE);

            testAccessLevel.readerSchedules = new List<ReaderSchedule>()
            {
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[0].id,
                    scheduleId = 1000
                }
            };
            CatchErrorCode(() => testAccessLevel.id = AccessLevelApi.addAccessLevel(testAccessLevel), WEB_SERVICE_ERROR_CODE);
            testAccessLevel.readerSchedules = originalSchedules;

            // This test creates nothing, so clearing the field keeps cleanup from issuing a delete
            // on its behalf.
            testAccessLevel = null;
        }

        // --------------------- Modify Access Level ---------------------- // 
        [TestMethod]
        public void TestModifyAccessLevel()
        {
            // Creates a fresh level, then changes the name, the reader-group rows and the reader
            // rows one at a time, each followed by a PUT and a read-back, so a failure points at
            // the field just changed. The edits are made on the shared template and remain on it
            // afterwards.
            testAccessLevel = defaultAccessLevel;
            
            CreateTestObject(testAccessLevel);

            testAccessLevel.name = "Mod Access Level Name";
            UpdateGetAndCompare(testAccessLevel);

            // Replacing the whole list also checks that the service drops the two original rows,
            // since Compare requires equal counts.
            testAccessLevel.readerGroupSchedules = new List<ReaderGroupSchedule>()
            {
                new ReaderGroupSchedule
                {
                    readerGroupId = ReaderGroupTests.TestSet[3].id,
                    scheduleId = ScheduleTests.TestSet[3].id
                }
            };
            UpdateGetAndCompare(testAccessLevel);

            // Three rows in place of two checks that added rows are stored as well, in the order
            // sent.
            testAccessLevel.readerSchedules = new List<ReaderSchedule>()
            {
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[0].id,
                    scheduleId = ScheduleTests.TestSet[2].id
                },
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[1].id,
                    scheduleId = ScheduleTests.TestSet[1].id
                },
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[2].id,
                    scheduleId = ScheduleTests.TestSet[0].id
                }
            };
            UpdateGetAndCompare(testAccessLevel);
        }

        [TestMethod]
        public void TestModifyAccessLevel_InvalidData()
        {
            // Same invalid cases as the add test, sent as PUTs against a level created first;
            // testAccessLevel keeps that level's id throughout, so cleanup deletes it at the end.
            testAccessLevel = defaultAccessLevel;

            CreateTestObject(testAccessLevel);
            
            var original = testAccessLevel.name;
            testAccessLevel.name = null;
            CatchErrorCode(() => AccessLevelApi.modifyAccessLevel(testAccessLevel.id, testAccessLevel), BAD_REQUEST_ERROR_CODE);

            testAccessLevel.name = TestSet[0].name;
            CatchErrorCode(() => AccessLevelApi.modifyAccessLevel(testAccessLevel.id, testAccessLevel), BAD_REQUEST_ERROR_CODE);
            testAccessLevel.name = original;

            var originalGroupSchedules = testAccessLevel.readerGroupSchedules;
            testAccessLevel.readerGroupSchedules = new List<ReaderGroupSchedule>()
            {
                new ReaderGroupSchedule
                {
                    readerGroupId = 1000,
                    scheduleId = ScheduleTests.TestSet[0].id
                }
            };
            CatchErrorCode(() => AccessLevelApi.modifyAccessLevel(testAccessLevel.id, testAccessLevel), WEB_SERVICE_ERROR_CODE);

            testAccessLevel.readerGroupSchedules = new List<ReaderGroupSchedule>()
            {
                new ReaderGroupSchedule
                {
                    readerGroupId = ReaderGroupTests.TestSet[0].id,
                    scheduleId = 1000
                }
            };
            CatchErrorCode(() => AccessLevelApi.modifyAccessLevel(testAccessLevel.id, testAccessLevel), WEB_SERVICE_ERROR_CODE);
            testAccessLevel.readerGroupSchedules = originalGroupSchedules;
            
            var originalSchedules = testAccessLevel.readerSchedules;
            testAccessLevel.readerSchedules = new List<ReaderSchedule>()
            {
                new ReaderSchedule
                {
                    readerId = 1000,
                    scheduleId = ScheduleTests.TestSet[1].id
                }
            };
            // As with create, an unknown reader id expects a bad request, while the unknown
            // reader-group and schedule ids expect the web-service code.
            CatchErrorCode(() => AccessLevelApi.modifyAccessLevel(testAccessLevel.id, testAccessLevel), BAD_REQUEST_ERROR_CODE);

            testAccessLevel.readerSchedules = new List<ReaderSchedule>()
            {
                new ReaderSchedule
                {
                    readerId = ReaderTests.TestSet[0].id,
                    scheduleId = 1000
                }
            };
            CatchErrorCode(() => AccessLevelApi.modifyAccessLevel(testAccessLevel.id, testAccessLevel), WEB_SERVICE_ERROR_CODE);
            testAccessLevel.readerSchedules = originalSchedules;
        }

        // --------------------- Delete Access Level ---------------------- // 
        [TestMethod]
        public void TestDeleteAccessLevel()
        {
            // Creates a level so that the delete targets something this test made rather than a
            // fixture.
            testAccessLevel = defaultAccessLevel;

            CreateTestObject(testAccessLevel);

            try
            {
                AccessLevelApi.deleteAccessLevel(testAccessLevel.id);
            }
            catch
            {
                Assert.Fail("Failed to delete access level.");
            }
            // After deletion, a GET by the same id must report the 204 code used for missing
            // levels.
            CatchErrorCode(() => AccessLevelApi.getAccessLevel(testAccessLevel.id), (int)HttpStatusCode.NoContent);
            // The level is already gone, so the field is cleared to keep cleanup from deleting it
            // a second time.
            testAccessLevel = null;
        }
        
        [TestMethod]
        public void TestDeleteAccessLevel_ItemNotFound()
        {
            // Deleting an absent id is expected to report the same 204 code as fetching one.
            CatchErrorCode(() => AccessLevelApi.deleteAccessLevel(1000), (int)HttpStatusCode.NoContent);
        }
        #endregion
    }
}
