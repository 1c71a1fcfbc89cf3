/*
 * Exercises the schedules REST endpoints through a SchedulesApi client. Read tests match listings
 * against TestSet, and write tests add, modify and delete a schedule held in the static
 * testSchedule field. Compare checks every field by position. UpdateGetAndCompare can send a
 * modify and then reads the schedule back through Compare, while CreateTestObject adds a schedule,
 * stores the returned id and reads it back the same way. CleanupSingleTest runs after each test
 * and deletes whatever testSchedule still points at, so a test that removes its own schedule, or
 * expects every add to fail, sets the field to null first.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Swagger.Client.Api;
using Swagger.Client.Model;

namespace RestUnitTests
{
    [TestClass]
    public class ScheduleTests : TestBase
    {
        // Define the test set as the initial database configuration in DatabaseInitialization.sql. 
        public static readonly SchedulesApi API = new SchedulesApi(Environment.Instance.BasePath);
        /// <summary>
        /// Seven schedules, ids 1 to 7, in id order; tests index this list by position. Schedule 7
        /// lists its windows for days 5, 4 and 3. Compare pairs windows by index, so the server
        /// must return them in that stored order, not sorted.
        /// </summary>
        public static readonly List<Schedule> TestSet = new List<Schedule>()
        {
            new Schedule()
            {
                id = 1,
                name = "Everyday 24/7",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 1, 2, 3, 4, 5, 6, 7 },
                        start = "00:00",
                        end = "23:59"
                    }
                },
                holidays = new List<int?>() { 1, 3, 5, 7 }
            },
            new Schedule()
            {
                id = 2,
                name = "Weekdays 8AM–5PM",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 2, 3, 4, 5, 6 },
                        start = "08:00",
                        end = "17:00"
                    }
                },
                holidays = new List<int?>() { 3, 4, 5, 6 }
            },
            new Schedule()
            {
                id = 3,
                name = "Weekdays 9AM–6PM",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 2, 3, 4, 5, 6 },
                        start = "09:00",
                        end = "18:00"
                    }
                },
                holidays = new List<int?>()
            },            
            new Schedule()
            {
                id = 4,
                name = "Weekdays 7AM–7PM",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 2, 3, 4, 5, 6 },
                        start = "07:00",
                        end = "19:00"
                    }
                },
                holidays = new List<int?>() { 2, 4, 6, 8 }
            },
            new Schedule()
            {
                id = 5,
                name = "Schedule 1",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 1, 2, 3 },
                        start = "10:00",
                        end = "23:59"
                    }
                },
                holidays = new List<int?>() { 2 }
            },
            new Schedule()
            {
                id = 6,
                name = "Schedule 2",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 4, 5, 6 },
                        start = "00:00",
                        end = "23:59"
                    }
                },
                holidays = new List<int?>() { 1, 2, 3 }
            },
            new Schedule()
            {
                id = 7,
                name = "Schedule 3",
                intervals = new List<TimeWindow>()
                {
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 5 },
                        start = "00:00",
                        end = "23:59"
                    },
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 4 },
                        start = "11:00",
                        end = "23:59"
                    },
                    new TimeWindow()
                    {
                        daysOfTheWeek = new List<int?>() { 3 },
                        start = "10:00",
                        end = "23:59"
                    }
                },
                holidays = new List<int?>() { 1, 3 }
            }
        };

        /// <summary>
        /// This is the default schedule object that will be used for most tests.  To avoid unique constraint
        /// constraint errors it should be deep copied as necessary, the copy modified and tested, then deleted
        /// from the database.
        /// </summary>
        private static readonly Schedule defaultSchedule = new Schedule()
        {
            // id assigned by database
            name = "Test Name",
            intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    // Three windows with overlapping day sets (day 3 is in both the first and the
                    // third) and holidays 1 to 8. That is the same range the TestSet holidays use,
                    // while 9 is the value the invalid-data tests expect the server to reject.
                    daysOfTheWeek = new List<int?>() { 1, 3 },
                    start = "01:23",
                    end = "23:45"
                },            
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 2, 4, 6 },
                    start = "12:34",
                    end = "21:00"
                },
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 3, 4, 5, 6, 7 },
                    start = "21:45",
                    end = "23:55"
                }
            },            
            holidays = new List<int?>() { 1, 2, 3, 4, 5, 6, 7, 8 }
        };

        /// <summary>
        /// Holds the schedule the current test created. Because the field is static, it keeps its
        /// value between tests until cleanup or the test resets it to null.
        /// </summary>
        private static Schedule testSchedule = null;

        /// <summary>
        /// Helper function to repackage the equality assertions as a utility.
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        public static void Compare(Schedule obj1, Schedule obj2)
        {
            Assert.AreEqual(obj1.id, obj2.id);
            // En-dashes and hyphens in names are treated as equal.
            Assert.AreEqual(obj1.name.Replace("\u2013", "\u002D"), obj2.name.Replace("\u2013", "\u002D"));           

            // Intervals are matched by index, not by content, so identical windows in a different
            // order fail. A null interval list on either side throws instead of failing an
            // assertion.
            Assert.AreEqual(obj1.intervals.Count, obj2.intervals.Count);
            for (int a = 0; a < obj1.intervals.Count; a++)
            {
                var o1 = obj1.intervals[a];
                var o2 = obj2.intervals[a];

                Assert.IsNotNull(o1);
                Assert.IsNotNull(o2);

                // Days are compared in order through .Value, so a null entry raises
                // InvalidOperationException. Start and end are compared as raw strings, so "8:00"
                // and "08:00" count as different.
                Assert.AreEqual(o1.daysOfTheWeek.Count, o2.daysOfTheWeek.Count);
                for (int b = 0; b < o1.daysOfTheWeek.Count; b++)
                    Assert.AreEqual(o1.daysOfTheWeek[b].Value, o2.daysOfTheWeek[b].Value);

                Assert.AreEqual(o1.start, o2.start);
                Assert.AreEqual(o1.end, o2.end);
            }

            // A schedule with no holidays, such as TestSet[2], needs an empty list back from the
            // server, not null, because Count is read on both sides.
            Assert.AreEqual(obj1.holidays.Count, obj2.holidays.Count);
            for (int a = 0; a < obj1.holidays.Count; a++)
                Assert.AreEqual(obj1.holidays[a].Value, obj2.holidays[a].Value);
        }

        /// <summary>
        /// This helper function takes a modified schedule object and and checks that the
        /// object pulled with a getSchedule(id) call matches the one used in the setter.
        /// </summary>
        /// <param name="schedule"></param>
        /// <param name="update"></param>
        public static void UpdateGetAndCompare(Schedule schedule, bool update = true)
        {
            // Passing update false skips the modify and only reads back, which is how
            // CreateTestObject checks a freshly added schedule.
            if (update)
            {
                try
                {
                    API.modifySchedule(schedule.id, schedule);
                }
                catch
                { Assert.Fail("Failed to modify schedule."); }
            }

            Schedule obj = null;
            try
            {
                // A failed fetch leaves obj null, and the IsNotNull assertion below then reports
                // it. The expected schedule goes in as obj1 to Compare.
                obj = API.getSchedule(schedule.id);
            }
            catch
            { 
                /* Do not throw another error, otherwise you will never know which one the true test error is. */
            }

            Assert.IsNotNull(obj);
            Compare(schedule, obj);
        }

        /// <summary>
        /// Perform the REST call to add a schedule.  Call this after assigning
        /// a value to the test schedule object.
        /// </summary>
        public static void CreateTestObject(Schedule obj)
        {
            try
            {
                // The id returned by the add is written back into obj before the read-back,
                // because both the read-back and cleanup look the schedule up by this id.
                obj.id = API.addSchedule(obj);
            }
            catch
            {
                Assert.Fail("Failed to create test object.");
            }

            UpdateGetAndCompare(obj, false);
        }

        /// <summary>
        /// Tests cleanup code.  This will get called even if the test failed so that it has to account
        /// for any exceptions encountered during testing.
        /// </summary>
        [TestCleanup]
        public void CleanupSingleTest()
        {
            // Cleanup does nothing when testSchedule is null or has no id. The field is cleared
            // only after a delete succeeds, and a failed delete turns into Assert.Fail.
            if (testSchedule != null)
            {
                if (testSchedule.id != null)
                {
                    try
                    {
                        API.deleteSchedule(testSchedule.id);
                        testSchedule = null;
                    }
                    catch
                    { Assert.Fail("Failed to delete the schedule."); }
                }
            }
        }

        [TestMethod]
        public void TestGetSchedules()
        {
            List<Schedule> items = null;

            try
            {
                items = API.getSchedules();
            }
            catch 
            { }

            Assert.IsNotNull(items);
            // The listing must contain exactly the seven seeded schedules in TestSet order, so a
            // schedule left behind by another test breaks this count.
            Assert.IsTrue(items.Count == TestSet.Count);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a]);
        }

        [TestMethod]
        public void TestGetSchedules_Limit()
        {
            // Uses the same arguments the reader tests pass to TestIntegerParameter for their
            // path: bounds 1 and 250 for limit, and 0 for start.
            TestIntegerParameter("GET", "/schedules", null, null, "limit", 1, 250);

            List<Schedule> items = null;

            try
            {
                items = API.getSchedules(2);
            }
            catch 
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == 2);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a]);
        }

        [TestMethod]
        public void TestGetSchedules_Start()
        {
            TestIntegerParameter("GET", "/schedules", null, null, "start", 0);

            List<Schedule> items = null;

            try
            {
                // Start is TestSet[1].id, which is 2. The six expected schedules are ids 2 to 7,
                // compared against TestSet shifted by one.
                items = API.getSchedules(null, TestSet[1].id);
            }
            catch 
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == TestSet.Count - 1);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a + 1]);
        }
       
        [TestMethod]
        public void TestGetSchedules_LimitAndStart()
        {
            List<Schedule> items = null;

            try
            {
                // Limit 2 from start 2 should return schedules 2 and 3.
                items = API.getSchedules(2, TestSet[1].id);
            }
            catch 
            { }

            Assert.IsNotNull(items);
            Assert.IsTrue(items.Count == 2);
            for (int a = 0; a < items.Count; a++)
                Compare(items[a], TestSet[a + 1]);
        }

        [TestMethod]
        public void TestGetSchedule()
        {
            Schedule item = null;

            try
            {
                // TestSet[2] is id 3, the only seeded schedule with an empty holiday list.
                item = API.getSchedule(TestSet[2].id);
            }
            catch 
            { }

            Assert.IsNotNull(item);
            Compare(item, TestSet[2]);
        }

        [TestMethod]
        public void TestGetSchedule_ItemNotFound()
        {
            // 8 is one past the highest seeded id, 7.
            CatchErrorCode(() => { API.getSchedule(8); }, NOT_FOUND_ERROR_CODE);
        }

        [TestMethod]
        public void TestAddSchedule()
        {
            // testSchedule is set before the add so that cleanup can find and delete the created
            // schedule.
            testSchedule = defaultSchedule;
            CreateTestObject(testSchedule);
        }        

        [TestMethod]
        public void TestAddSchedule_InvalidData()
        {            
            testSchedule = defaultSchedule;

            // Bad name
            string stash2 = testSchedule.name;
            testSchedule.name = null;
            // Each case changes one field, expects the given code and restores the stashed value,
            // so the next case starts from the valid default. TestSet[4].name, "Schedule 1",
            // already exists among the seeded schedules.
            CatchErrorCode(() => { testSchedule.id = API.addSchedule(testSchedule); }, BAD_REQUEST_ERROR_CODE); // No name
            testSchedule.name = TestSet[4].name;
            CatchErrorCode(() => { testSchedule.id = API.addSchedule(testSchedule); }, BAD_REQUEST_ERROR_CODE); // Duplicate name
            testSchedule.name = stash2;

            // Bad Time Windows
            var stash3 = testSchedule.intervals;
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 1 },
                    start = "00:60",
                    end = "23:45"
                }
            };
            // Out-of-range times, minute 60 here and hour 24 below, are expected to give
            // WEB_SERVICE_ERROR_CODE. A start after its end gives BAD_REQUEST_ERROR_CODE, so the
            // two kinds of bad window are told apart by code.
            CatchErrorCode(() => { testSchedule.id = API.addSchedule(testSchedule); }, WEB_SERVICE_ERROR_CODE); // Bad time value
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 1 },
                    start = "01:23",
                    end = "24:45"
                }
            };
            CatchErrorCode(() => { testSchedule.id = API.addSchedule(testSchedule); }, WEB_SERVICE_ERROR_CODE); // Bad time value
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 1 },
                    start = "18:00",
                    end = "12:00"
                }
            };
            CatchErrorCode(() => { testSchedule.id = API.addSchedule(testSchedule); }, BAD_REQUEST_ERROR_CODE); // Wrong time order
            testSchedule.intervals = stash3;

            // Now some bad holidays - it should throw a exception on the foreign key constraint
            var stash4 = testSchedule.holidays;
            testSchedule.holidays = new List<int?>() { 1, 9 };
            // Holiday 9 is outside the ids 1 to 8 used elsewhere, and its rejection is expected as
            // WEB_SERVICE_ERROR_CODE, like the out-of-range times.
            CatchErrorCode(() => { testSchedule.id = API.addSchedule(testSchedule); }, WEB_SERVICE_ERROR_CODE); // Holiday on non-existent date
            testSchedule.holidays = stash4;

            // No add here is expected to succeed, so the field is cleared and cleanup skips the
            // delete.
            testSchedule = null;
        }
        
        //test modify schedule
        [TestMethod]
        public void TestModifySchedule()
        {
            testSchedule = defaultSchedule;
            CreateTestObject(testSchedule);

            // Each step changes one field and sends the whole object, and every read-back compares
            // all fields, so earlier changes must survive the later modifies.
            testSchedule.name = "Mod Schedule Name";
            UpdateGetAndCompare(testSchedule);

            // Replacing three windows with one checks that the server drops the old windows, since
            // Compare first asserts that the interval counts match.
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 2, 6 },
                    start = "02:00",
                    end = "22:00"
                }
            };
            UpdateGetAndCompare(testSchedule);

            // The holidays shrink from eight ids to just 3 and 5.
            testSchedule.holidays = new List<int?>() { 3, 5 };
            UpdateGetAndCompare(testSchedule);         
        }

        [TestMethod]
        public void TestModifySchedule_InvalidData()
        {
            testSchedule = defaultSchedule;
            // Unlike the add variant, a real schedule exists here and testSchedule stays set, so
            // cleanup deletes it after the rejected modifies.
            CreateTestObject(testSchedule);

            // Bad name
            string stash2 = testSchedule.name;
            testSchedule.name = null;
            CatchErrorCode(() => { API.modifySchedule(testSchedule.id, testSchedule); }, BAD_REQUEST_ERROR_CODE); // No name
            testSchedule.name = TestSet[4].name;
            CatchErrorCode(() => { API.modifySchedule(testSchedule.id, testSchedule); }, BAD_REQUEST_ERROR_CODE); // Duplicate name
            testSchedule.name = stash2;

            // Bad Time Windows
            var stash3 = testSchedule.intervals;
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 1 },
                    start = "00:60",
                    end = "23:45"
                }
            };
            // Follows the same code split as the add tests: bad time values give
            // WEB_SERVICE_ERROR_CODE, and reversed times give BAD_REQUEST_ERROR_CODE.
            CatchErrorCode(() => { API.modifySchedule(testSchedule.id, testSchedule); }, WEB_SERVICE_ERROR_CODE); // Bad time value
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 1 },
                    start = "01:23",
                    end = "24:45"
                }
            };
            CatchErrorCode(() => { API.modifySchedule(testSchedule.id, testSchedule); }, WEB_SERVICE_ERROR_CODE); // Bad time value
            testSchedule.intervals = new List<TimeWindow>()
            {
                new TimeWindow()
                {
                    daysOfTheWeek = new List<int?>() { 1 },
                    start = "18:00",
                    end = "12:00"
                }
            };
            CatchErrorCode(() => { API.modifySchedule(testSchedule.id, testSchedule); }, BAD_REQUEST_ERROR_CODE); // Wrong time order
            testSchedule.intervals = stash3;

            // Now some bad holidays - it should throw a exception on the foreign key constraint
            var stash4 = testSchedule.holidays;
            testSchedule.holidays = new List<int?>() { 1, 9 };
            CatchErrorCode(() => { API.modifySchedule(testSchedule.id, testSchedule); }, WEB_SERVICE_ERROR_CODE); // Holiday on non-existent date
            testSchedule.holidays = stash4;
        }

        //test delete schedule
        [TestMethod]
        public void TestDeleteSchedule()
        {
            testSchedule = defaultSchedule;
            CreateTestObject(testSchedule);

            try
            {
                API.deleteSchedule(testSchedule.id);
            }
            catch
            {
                Assert.Fail("Failed to delete schedule.");
            }

            // Once the delete has gone through, reading the same id must report not found.
            CatchErrorCode(() => { API.getSchedule(testSchedule.id); }, NOT_FOUND_ERROR_CODE);
            // Cleared so that cleanup does not delete a second time. A delete of a missing id is
            // expected to fail, as the next test shows, and cleanup's catch would turn that into
            // Assert.Fail.
            testSchedule = null;
        }

        [TestMethod]
        public void TestDeleteSchedule_ItemNotFound()
        {
            // 1000 is far beyond the seeded ids 1 to 7.
            CatchErrorCode(() => { API.deleteSchedule(1000); }, NOT_FOUND_ERROR_CODE);
        }

        protected override object Invoke(string method, string path, Dictionary<string, string> parameters, object body)
        {
            // The invoker takes the base path first and the path before the verb; the last two
            // arguments are empty dictionaries.
            return API.getInvoker().invokeAPI(API.getBasePath(), path, method, parameters, body, new Dictionary<string, string>() { }, new Dictionary<string, object>() { });
        }

        protected override List<KeyValuePair<string, string>> GetFunctions()
        {
            // Five verb and path pairs, one for each schedules endpoint these tests call; {int}
            // stands where the schedule id goes.
            return new List<KeyValuePair<string, string> >()
            {
                new KeyValuePair<string, string>("GET", "/schedules"),
                new KeyValuePair<string, string>("POST", "/schedules"),
                new KeyValuePair<string, string>("GET", "/schedules/{int}"),
                new KeyValuePair<string, string>("PUT", "/schedules/{int}"),
                new KeyValuePair<string, string>("DELETE", "/schedules/{int}")
            };
        }
    }
}
