/*
 * For each person who owns one of the listed card numbers, prints the periods between an
 * entry-reader event and the next exit-reader event inside a time window. Main parses the
 * arguments into static fields and builds the API clients on the resulting path. It then logs in,
 * sets the session key as the Authorization header on the auth client's invoker, runs
 * TimeAndAttendance and logs out. TimeAndAttendance resolves persons from card numbers and readers
 * from names, then fetches each person's events per reader and event type. It trims those events
 * to the window and pairs entries with exits. A failed lookup prints a message and ends the
 * report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Swagger.Client.Api;
using Swagger.Client.Model;
using System.IO;
using Swagger.Client.Common;
using ArgumentParser;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace TimeAndAttendanceExample
{
    class Program
    {
        /// <summary>
        /// ParseArguments fills these fields, and after it succeeds _path always ends with a slash.
        /// </summary>
        private static string _path = "";
        private static string _username = "";
        private static string _password = "";
        private static string _credentials = null;
        private static string _entryReaders = null;
        private static string _exitReaders = null;
        /// <summary>
        /// These are the window bounds, in whole seconds since the Unix epoch, and they are
        /// compared directly with event timestamps.
        /// </summary>
        private static int _from = 0;
        private static int _to = 0;

        /// <summary>
        /// These clients are created only after the arguments parse, and all of them share the same
        /// base path.
        /// </summary>
        private static AuthApi _authApi;
        private static CredentialsApi _credentialApi;
        private static PersonsApi _personApi;
        private static DevicesApi _deviceApi;
        private static EventsApi _eventApi;

        static void Main(string[] args)
        {
            // Bad or missing arguments print the usage text and return before any network call is
            // made.
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    (sender, cert, chain, sslPolicyErrors) => { return true; };
	 
            _authApi = new AuthApi(_path);
            _credentialApi = new CredentialsApi(_path);
            _personApi = new PersonsApi(_path);
            _deviceApi = new DevicesApi(_path);
            _eventApi = new EventsApi(_path);

            LoginCredentials loginCredentials = new LoginCredentials();
            loginCredentials.username = _username;
            loginCredentials.password = _password;

            SessionKey sessionKey = null;
            try
            {
                // ApiException covers a login the panel rejects. Any other exception is reported
                // as a connection failure, and both cases exit without a session.
                sessionKey = _authApi.login(loginCredentials);
            }
            catch (ApiException e)
            {
                Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error while connecting to the panel [{0}].", e.Message);
                return;
            }
            // Later requests made through this invoker carry the session key as their
            // Authorization value.
            _authApi.getInvoker().addDefaultHeader("Authorization", sessionKey.sessionKey);

            TimeAndAttendance();

            // Logout.
            try
            {
                // The program logs out even when the report stopped early, because
                // TimeAndAttendance returns instead of throwing on the failures it handles.
                _authApi.logout();
            }
            catch (ApiException e)
            {
                Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
            }
        }

        /// <summary>
        /// Returns false when help is requested, when any of the eight required options is absent,
        /// or when either date fails to parse. Only on success are all static fields filled.
        /// </summary>
        private static bool ParseArguments(string[] args)
        {
            Arguments arguments = new Arguments(args);
            
            if (arguments["help"] != null ||
                arguments["h"] != null ||
                arguments["path"] == null ||
                arguments["username"] == null ||
                arguments["password"] == null ||
                arguments["credentials"] == null ||
                arguments["entryReaders"] == null ||
                arguments["exitReaders"] == null ||
                arguments["from"] == null ||
                arguments["to"] == null)
            {
                return false;
            }

            _path = arguments["path"];
            // A path ending in /api becomes /api/ here. A path that already ends with a slash is
            // left unchanged.
            if (!_path.EndsWith("/"))
            {
                _path += "/";
            }
            _username = arguments["username"];
            _password = arguments["password"];
            _credentials = arguments["credentials"];
            _entryReaders = arguments["entryReaders"];
            _exitReaders = arguments["exitReaders"];

            try
            {
                DateTime d1 = DateTime.Parse(arguments["from"]);
                // DateTime subtraction ignores Kind, so the parsed local text is counted as if it
                // were epoch-based, with no time-zone shift.
                TimeSpan t1 = d1 - new DateTime(1970, 1, 1, 0, 0, 0, 0);

                DateTime d2 = DateTime.Parse(arguments["to"]);
                TimeSpan t2 = d2 - new DateTime(1970, 1, 1, 0, 0, 0, 0);

                // The cast truncates fractional seconds. For example, a time 1.9 seconds after the
                // epoch gives 1.
                _from = (int)t1.TotalSeconds;
                _to = (int)t2.TotalSeconds;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops silently after the message printed by a helper when persons, readers or events
        /// cannot be fetched. Persons printed before such a failure keep their output.
        /// </summary>
        private static void TimeAndAttendance()
        {
            List<Person> persons = GetPersons();
            if (persons == null)
            {
                return;
            }

            int[] entryReaderIds = null;
            int[] exitReaderIds = null;
            List<Reader> readers = new List<Reader>();
            List<Reader> entryReaders = null;
            List<Reader> exitReaders = null;
            GetReaders(out entryReaders, out exitReaders);
            // GetReaders leaves both lists null if a file or the reader list fails. If only an
            // exit name is unknown, the entry list is set but the exit list stays null, so both
            // lists must be checked.
            if (entryReaders == null || exitReaders == null)
            {
                return;
            }
            // These ids classify each event by device. A reader listed in both files appears in
            // both arrays, and the entry test below takes precedence.
            entryReaderIds = entryReaders.Select(x => x.id.Value).ToArray();
            exitReaderIds = exitReaders.Select(x => x.id.Value).ToArray();
            readers.AddRange(entryReaders);
            readers.AddRange(exitReaders);

            int[] types = { 6464, 6528, 14016, 14400 };

            foreach (Person person in persons)
            {
                Console.WriteLine("Person `{0} {1} {2}`:", person.firstname, person.middlename, person.lastname);
                // GetEvents returns events in id order. The trimming below treats that order as
                // time order.
                List<Event> evts = GetEvents(person, readers, types);
                if (evts == null)
                {
                    // A failed fetch ends the whole report, not just this person.
                    return;
                }
                // This drops everything before the first event at or after _from. For example,
                // timestamps 90, 100, 200 with _from = 100 give current = 1, and only 90 is
                // removed.
                int current = evts.FindIndex(x => x.timestamp >= _from);
                if (current < 0)
                {
                    // No events in the given range.
                    evts.Clear();
                }
                else
                {
                    // Remove the events that occur before the requested time.
                    if (current > 0)
                    {
                        evts.RemoveRange(0, current);
                    }
                }
                // This cuts the list at the first event after _to. For example, timestamps 100,
                // 200, 300 with _to = 250 give next = 2 and leave 100 and 200. A result of -1
                // means every remaining event fits.
                int next = evts.FindIndex(x => x.timestamp > _to);
                if (next == 0)
                {
                    // No events in the given range.
                    evts.Clear();
                }
                else if (next > 0)
                {
                    // Remove the events that occur after the requested time.
                    evts.RemoveRange(next, evts.Count - next);
                }

                bool found = false;
                // A value of -1 means no entry is open. Otherwise it holds the timestamp of the
                // entry that starts the current stay.
                int inFrom = -1;
                foreach (Event evt in evts)
                {
                    if (entryReaderIds.Contains(evt.deviceId.Value))
                    {
                        // When an entry is already open, a repeated entry keeps the earlier start
                        // time.
                        if (inFrom <= 0)
                        {
                            inFrom = evt.timestamp.Value;
                        }
                    }
                    else if (exitReaderIds.Contains(evt.deviceId.Value))
                    {
                        // An exit with no open entry is ignored. A matched exit prints the stay
                        // and closes it, so entry 100, exit 160, exit 200 yields one stay from 100
                        // to 160.
                        if (inFrom >= 0)
                        {
                            PrintPresence(inFrom, evt.timestamp.Value);
                            found = true;
                            inFrom = -1;
                        }
                    }
                }

                // This also prints when the only remaining events are entries that no exit ever
                // closed.
                if (!found)
                {
                    Console.WriteLine("\tNothing to display.", inFrom);
                }

                Console.WriteLine("");
            }
        }

        /// <summary>
        /// Prints the two timestamps as epoch-based DateTimes and the difference as HH:MM:SS. Hours
        /// do not wrap at 24: a difference of 90061 seconds gives 25:01:01.
        /// </summary>
        private static void PrintPresence(int from, int to)
        {
            int diff = to - from;
            DateTime df = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(from);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(to);
            string time = string.Format("{0}:{1}:{2}", (diff / 3600).ToString("D2"), (diff / 60 % 60).ToString("D2"), (diff % 60).ToString("D2"));
            Console.WriteLine("\t{0} to {1} (duration {2}).", df, dt, time);
        }

        /// <summary>
        /// Maps each card line to the first credential that matches it, then to that credential's
        /// person. Each person id is kept only once. Any failed lookup returns null, and an empty
        /// file gives an empty list.
        /// </summary>
        private static List<Person> GetPersons()
        {
            string[] cards = null;
            try
            {
                cards = File.ReadAllLines(_credentials);
            }
            catch
            {
                Console.WriteLine("Unable to get credentials from `{0}`.", _credentials);
                return null;
            }
            List<Person> persons = new List<Person>();
            HashSet<int> ids = new HashSet<int>();
            List<Credential> credentials;
            Person person;
            if (cards != null && cards.Length > 0)
            {
                foreach (string card in cards)
                {
                    credentials = null;
                    try
                    {
                        // The card number is passed as the fourth filter. An empty result is
                        // treated as a failure, just like an exception.
                        credentials = _credentialApi.getCredentials(null, null, null, card);
                        if (credentials == null || credentials.Count == 0)
                        {
                            Console.WriteLine("Unable to get credential with card number `{0}`.", card);
                            return null;
                        }
                    }
                    catch (ApiException e)
                    {
                        Console.WriteLine("Unable to get credential with card number `{0}`.", card);
                        Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
                        return null;
                    }

                    // When a person owns several listed cards, the person is fetched and listed
                    // only once.
                    if (!ids.Contains(credentials[0].personId.Value))
                    {
                        try
                        {
                            person = _personApi.getPerson(credentials[0].personId);
                            if (person == null)
                            {
                                Console.WriteLine("Unable to get person associated with card number `{0}`.", card);
                                return null;
                            }
                            persons.Add(person);
                            ids.Add(person.id.Value);
                        }
                        catch (ApiException e)
                        {
                            Console.WriteLine("Unable to get person associated with card number `{0}`.", card);
                            Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
                            return null;
                        }
                    }
                }
            }
            return persons;
        }

        /// <summary>
        /// Both outputs start as null, and each is assigned only after all of its names resolve.
        /// Names are compared exactly, case included, against the result of a single getReaders
        /// call, and the first reader with a given name is used.
        /// </summary>
        private static void GetReaders(out List<Reader> outEntryReaders, out List<Reader> outExitReaders)
        {
            outEntryReaders = null;
            outExitReaders = null;

            string[] entryReaderNames = null;
            string[] exitReaderNames = null;
            try
            {
                entryReaderNames = File.ReadAllLines(_entryReaders);
                exitReaderNames = File.ReadAllLines(_exitReaders);
            }
            catch
            {
                Console.WriteLine("Unable to get readers from `{0}`/`{1}`.", _entryReaders, _exitReaders);
                return;
            }

            try
            {
                List<Reader> readers = _deviceApi.getReaders(null, null);
                if (readers == null || readers.Count == 0)
                {
                    Console.WriteLine("Unable to get readers from the panels.");
                    return;
                }

                List<Reader> entryReaders = new List<Reader>();
                Reader entryReader;
                foreach (string readerName in entryReaderNames)
                {
                    entryReader = readers.Find(x => x.name.Equals(readerName));
                    if (entryReader == null)
                    {
                        Console.WriteLine("Unable to find reader `{0}`.", readerName);
                        return;
                    }
                    entryReaders.Add(entryReader);
                }
                outEntryReaders = entryReaders;

                List<Reader> exitReaders = new List<Reader>();
                Reader exitReader;
                foreach (string readerName in exitReaderNames)
                {
                    exitReader = readers.Find(x => x.name.Equals(readerName));
                    if (exitReader == null)
                    {
                        Console.WriteLine("Unable to find reader `{0}`.", readerName);
                        return;
                    }
                    exitReaders.Add(exitReader);
                }
                outExitReaders = exitReaders;
            }
            catch (ApiException e)
            {
                Console.WriteLine("Unable to get readers from the panels.");
                Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
            }
        }

        /// <summary>
        /// For every reader and event type, pages through the events filtered by this person's id
        /// and the reader's id, 250 at a time. The pages are merged, and any failed request returns
        /// null.
        /// </summary>
        private static List<Event> GetEvents(Person person, List<Reader> readers, int[] types)
        {
            List<Event> events = new List<Event>();
            foreach (Reader reader in readers)
            {
                foreach (int type in types)
                {
                    int limit = 250;
                    int? after = null;
                    while (true)
                    {
                        try
                        {
                            List<Event> partialEvents = _eventApi.getEvents(limit, after, null, type, person.id, reader.id, null, null);
                            events.AddRange(partialEvents);
                            // A page shorter than the limit is the last one. A page of exactly 250
                            // events costs one more request, which may come back empty.
                            if (partialEvents.Count < limit)
                            {
                                break;
                            }
                            // The next request sets after to the id of the last event received
                            // minus one.
                            after = partialEvents[partialEvents.Count - 1].id.Value - 1;
                        }
                        catch (ApiException e)
                        {
                            Console.WriteLine("Unable to get events for `{0} {1} {2}` from `{3}`.",
                                person.firstname, person.middlename, person.lastname, reader.name);
                            Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
                            return null;
                        }
                    }
                }
            }
            // The merged events from all readers and types are ordered by id, giving
            // TimeAndAttendance a single sequence.
            return events.OrderBy(x => x.id).ToList();
        }
    }
}
