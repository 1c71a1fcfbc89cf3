/*
 * Implements a command-line client that reads panel connection settings and options, then lists
 * events, fetches one event by ID, or adds a custom event through a REST API. Main calls
 * ParseArguments to fill the static fields, and falls back to printing the usage text if parsing
 * fails. It then picks one command, logs in with AuthApi, and adds the returned session key as the
 * Authorization header. Next it runs the chosen command against EventsApi and finally logs out.
 * Each command prints its results with PrintEvent or reports failures with PrintError, so API
 * errors become console messages rather than crashes.
 */
using System;
using System.Collections.Generic;
using Swagger.Client.Common;
using Swagger.Client.Api;
using Swagger.Client.Model;
using ArgumentParser;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace EventExample
{
    /// <summary>
    /// Holds the usage text that Main prints whenever ParseArguments rejects the command line,
    /// including when -help or -h is given.
    /// </summary>
    class Help
    {
        /// <summary>
        /// Uses CRLF line breaks throughout so the text prints as a fixed-layout manual page; keep
        /// the three DEFINITION forms in line with the command selection in Main.
        /// </summary>
        public static string Description = "NAME\r\n" +
                  "  EventExample.exe - example application for using the event REST API and \r\n" +
                  "            TruPortalRestClient C# library.\r\n" +
                  "\r\n" +
                  "DEFINITION\r\n" +
                  "  (1) Get all events.\r\n" +
                  "      EventExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]\r\n" +
                  "            [-start=START] [-reverse] [-type=TYPE] [-personId=PERSONID]\r\n" +
                  "            [-deviceId=DEVICEID] [-timeout=TIMEOUT]\r\n" +
                  "\r\n" +
                  "  (2) Get an event based on a specific ID.\r\n" +
                  "      EventExample.exe -path=PATH -username=USER -password=PASS -id=ID [-timeout=TIMEOUT]\r\n" +
                  "\r\n" +
                  "  (3) Add custom event.\r\n" +
                  "      EventExample.exe -path=PATH -username=USER -password=PASS\r\n" +
                  "            -eventdesc=EVENTDESCRIPTION [-persondesc=PERSONDESCRIPTION]\r\n" +
                  "            [-devicedesc=DEVICEDESCRIPTION]\r\n" +
                  "\r\n" +
                  "  * Parameters in brackets [] are optional.\r\n" +
                  "\r\n" +
                  "OPTIONS\r\n" +
                  "  -path=PATH\r\n" +
                  "            API connection path (e.g. https://IPADDRESS).\r\n" +
                  "\r\n" +
                  "  -username=USERNAME\r\n" +
                  "            User name for logging into the panel.\r\n" +
                  "\r\n" +
                  "  -password=PASSWORD\r\n" +
                  "            Password for logging into the panel.\r\n" +
                  "\r\n" +
                  "  -id=ID    Internal value used as an identifier for the event. Used to get the\r\n" +
                  "            configuration of a single event.\r\n" +
                  "\r\n" +
                  "  -start=START\r\n" +
                  "            Internal value indicating the first ID of the objects.\r\n" +
                  "\r\n" +
                  "  -limit=LIMIT\r\n" +
                  "            A numerical value which defines the maximum number of returned\r\n" +
                  "            objects.\r\n" +
                  "\r\n" +
                  "  -type=TYPE\r\n" +
                  "            Specifies the type of events to be returned.\r\n" +
                  "\r\n" +
                  "  -personId=PERSONID\r\n" +
                  "            Internal value used as an identifier for the person for whom the\r\n" +
                  "            events are returned.\r\n" +
                  "\r\n" +
                  "  -deviceId=DEVICEID\r\n" +
                  "            Specifies the device for which the events are returned.\r\n" +
                  "\r\n" +
                  "  -eventdesc=EVENTDESCRIPTION\r\n" +
                  "            Description of added event.\r\n" +
                  "  \r\n" +
                  "  -persondesc=PERSONDESCRIPTION\r\n" +
                  "            Description of person for added event.\r\n" +
                  "\r\n" +
                  "  -devicedesc=DEVICEDESCRIPTION\r\n" +
                  "            Description of device for added event.\r\n" +
                  "\r\n" +
                  "   -reverse\r\n" +
                  "            Reverses direction of event searching. \r\n" +
                  "            Events are returned starting from 'start' index to the newest.\r\n" +
                  "\r\n" +
                  "   -timeout=TIMEOUT\r\n" +
                  "            Timeout in seconds for long polling. If the query returns no results, \r\n" +
                  "            the API retries the query internally once per second, for the time specified.\r\n" +
                  "\r\n" +
                  "EXAMPLES\r\n" +
                  "  The REST API provides the following events methods:\r\n" +
                  "    (a) GET /events\r\n" +
                  "            Get all events.\r\n" +
                  "    (b) GET /events/{id}\r\n" +
                  "            Get an event by ID.\r\n" +
                  "    (c) POST /events\r\n" +
                  "            Add custom event.\r\n" +
                  "\r\n" +
                  "  To get all events (a), the user has to execute the application using the call\r\n" +
                  "  defined in DEFINITION section (1). The parameters \"limit\", \"start\", \"type\",\r\n" +
                  "  \"personId\", and \"deviceId\" are optional. Example:\r\n" +
                  "\r\n" +
                  "    EventExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                  "            -limit=3 -start=10 -type=5824 -personId=2 -deviceId=4\r\n" +
                  "\r\n" +
                  "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                  "    credentials, call the\r\n" +
                  "    GET /events?limit=3&start=10&type=5824&personId=2&deviceId=4 method, and log\r\n" +
                  "    out from the panel. The expected result will be three events with an ID\r\n" +
                  "    equal to or less than 10. Only events of type 5824 will be returned, which\r\n" +
                  "    are generated for person ID 2 and device ID 4.\r\n" +
                  "\r\n" +
                  "  To get an event by ID (b), the user has to execute the application using the\r\n" +
                  "  call defined in DEFINITION section (2). Example:\r\n" +
                  "\r\n" +
                  "    EventExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                  "            -id=3\r\n" +
                  "\r\n" +
                  "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                  "    credentials, call the GET /events/3 method, and log out from the panel. The\r\n" +
                  "    expected result will be an event with an ID equal to 3.\r\n" +
                  "\r\n" +
                  "  To add new custom event (c), the user has to execute the application using\r\n" +
                  "  the call defined in DEFINITION section (3). Example:\r\n" +
                  "\r\n" +
                  "    EventExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                  "           -eventdesc=\"this is the event\" -persondesc=\"this is the person\"\r\n" +
                  "           -devicedesc=\"this is the device\"\r\n" +
                  "\r\n" +
                  "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                  "    credentials, call the POST /events method, and log out from the panel. In\r\n" +
                  "    the result, the example application will return an event ID of the created\r\n" +
                  "    custom event. To see the created event, log into the panel and check events\r\n" +
                  "    (an event with event ID equal to 14591 should appear). Method (b) can also\r\n" +
                  "    be used to get the created event by its ID.\r\n" +
                  "\r\n" +
                  "  The application can return error codes related to the current step\r\n" +
                  "  (authentication or method execution, ...). To see all available methods and\r\n" +
                  "  return codes, refer to the TruPortal Interactive API Reference.\r\n" +
                  "\r\n" +
                  "SEE ALSO\r\n" +
                  "  TruPortal Interactive API Reference (/events section).";

    }
    class Program
    {
        /// <summary>
        /// Connection settings are required; ParseArguments returns false before these are set if
        /// any of them is missing, so they are never empty when Main goes on to log in.
        /// </summary>
        static String _path = "";
        static String _username = "";
        static String _password = "";

        /// <summary>
        /// A non-null _id selects the single-event command in Main, and it wins over -eventdesc if
        /// both are given.
        /// </summary>
        static int? _id = null;

        /// <summary>
        /// Filter options stay null when not given, and the null is passed straight through to
        /// getEvents.
        /// </summary>
        static int? _limit = null;
        static int? _start = null;
        static int? _type = null;
        static int? _personId = null;
        static int? _deviceId = null;
        /// <summary>
        /// A non-null _eventDescription selects the add-event command, unless _id is also set; the
        /// person and device descriptions are optional extras.
        /// </summary>
        static String _eventDescription = null;
        static String _personDescription = null;
        static String _deviceDescription = null;
        /// <summary>
        /// Only ever null or true: ParseArguments sets it to true when -reverse is present and
        /// never sets it to false.
        /// </summary>
        static bool? _reverse = null;
        static int? _timeout = null;

        /// <summary>
        /// These stay null until Main builds them after parsing succeeds; the command lambdas read
        /// them only when they run, after login.
        /// </summary>
        static AuthApi _authApi = null;
        static EventsApi _eventApi = null;

        static void Main(string[] args)
        {
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            // disable certificate validation
            ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
               return true;
            };

            // The three branches cover every combination of _id and _eventDescription, so command
            // is always assigned before it is invoked.
            Action command = null;
            // With neither -id nor -eventdesc given, the default action is to list events using
            // whatever filters were parsed.
            if ((_id == null) && (_eventDescription == null))
            {
                // The lambdas capture the static fields, so they read the values at call time,
                // after login, and not when they are created.
                command = () =>
                {
                    GetEvents(_limit, _start, _type, _personId, _deviceId, _reverse, _timeout);
                };
            }
            else if (_id != null)
            {
                command = () =>
                {
                    GetEvent(_id.Value, _timeout);
                };
            }
            else if (_eventDescription != null)
            {
                command = () =>
                {
                   AddEvent(_eventDescription, _personDescription, _deviceDescription);
                };
            }

            // initializing API objects
            _authApi = new AuthApi(_path);
            // Both clients use the same base path, which ParseArguments has already ended with a
            // slash.
            _eventApi = new EventsApi(_path);

            // login
            LoginCredentials lcred = new LoginCredentials();
            lcred.username = _username;
            lcred.password = _password;
            // If login fails, Main returns before the session key is used, so sk is never
            // dereferenced while null.
            SessionKey sk = null;
            try
            {
                sk = _authApi.login(lcred);
            }
            catch (ApiException e)
            {
                // An ApiException from login, such as 401 for bad credentials, is shown through
                // PrintError; the run stops without running the command or logging out.
                PrintError(e);
                return;
            }
            catch (Exception e)
            {
                // Other exceptions, such as network failures reaching the panel, get a generic
                // connection message and also end the run.
                Console.WriteLine("Error while connecting to the panel [{0}].", e.Message);
                return;
            }

            // add authentication headers
            _authApi.getInvoker().addDefaultHeader("Authorization", sk.sessionKey);

            // Runs the selected command only after the Authorization header is in place. Each
            // command catches its own ApiException, so logout is still attempted after an API
            // error.
            command();

            // logout
            try
            {
                // Only ApiException is caught here; any other exception during logout propagates
                // out of Main.
                _authApi.logout();
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        /// <summary>
        /// Returns false to make Main print help and exit. This happens when help is requested,
        /// when a required option is missing, or when any numeric option fails to parse.
        /// </summary>
        static bool ParseArguments(string[] args)
        {
            Arguments arguments = new Arguments(args);

            // Checks presence only; an option found by the Arguments indexer counts as given
            // regardless of its value.
            if ((arguments["help"] != null) || (arguments["h"] != null) ||
                (arguments["path"] == null) || (arguments["username"] == null) || (arguments["password"] == null)
                )
                return false;

            _path = arguments["path"];
            if (!_path.EndsWith("/"))
                _path += "/";
            _username = arguments["username"];
            _password = arguments["password"];

            // int.Parse throws on non-numeric or out-of-range text such as -limit=abc or
            // -id=99999999999. The bare catch below turns any such failure into false, and fields
            // parsed before the failure keep their values.
            try
            {
                if (arguments["id"] != null)
                    _id = int.Parse(arguments["id"]);

                if (arguments["limit"] != null)
                    _limit = int.Parse(arguments["limit"]);
                if (arguments["start"] != null)
                    _start = int.Parse(arguments["start"]);
                if (arguments["type"] != null)
                    _type = int.Parse(arguments["type"]);
                if (arguments["personId"] != null)
                    _personId = int.Parse(arguments["personId"]);
                if (arguments["deviceId"] != null)
                    _deviceId = int.Parse(arguments["deviceId"]);
                if (arguments["eventdesc"] != null)
                    _eventDescription = arguments["eventdesc"];
                if (arguments["persondesc"] != null)
                    _personDescription = arguments["persondesc"];
                if (arguments["devicedesc"] != null)
                    _deviceDescription = arguments["devicedesc"];
                // The flag takes no value; its presence alone turns on reverse searching.
                if (arguments["reverse"] != null)
                    _reverse = true;
                if (arguments["timeout"] != null)
                    _timeout = int.Parse(arguments["timeout"]);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns an API failure into one console line, choosing the wording from the HTTP status
        /// carried in ErrorCode; any unlisted status falls through to the generic message.
        /// </summary>
        static void PrintError(ApiException e)
        {
            switch (e.ErrorCode)
            {
                // The API reports a missing event as status 204 rather than 404, so NoContent is
                // treated as not found.
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine("Event not found [{0}, error code {1}].", e.Message, e.ErrorCode);
                    break;
                case (int)HttpStatusCode.Unauthorized:
                    Console.WriteLine("Invalid credentials [{0}, error code {1}].", e.Message, e.ErrorCode);
                    break;
                case (int)HttpStatusCode.Forbidden:
                    Console.WriteLine("Invalid permissions [{0}, error code {1}].", e.Message, e.ErrorCode);
                    break;
                default:
                    Console.WriteLine("Error [{0}, error code {1}].", e.Message, e.ErrorCode);
                    break;
            }
        }

        /// <summary>
        /// Writes one semicolon-separated row per event. When printHeader is set, a column header
        /// row goes first, without the trailing semicolon that each data row carries.
        /// </summary>
        static void PrintEvent(Event ev, bool printHeader)
        {
            if (printHeader)
                Console.WriteLine("ID;Type;Description;PersonID;PersonName;DeviceID;DeviceName;TimeStamp");
            Console.WriteLine("{0};{1};{2};{3};{4};{5};{6};{7};",
                ev.id, ev.type, ev.description, ev.personId, ev.personName, ev.deviceId, ev.deviceName, ev.timestamp);
        }

        /// <summary>
        /// Passes every filter through unchanged, with null for any option not given. The timeout
        /// enables server-side long polling, where the server keeps retrying an empty query for up
        /// to that many seconds.
        /// </summary>
        static void GetEvents(int? limit, int? start, int? type, int? personId, int? deviceId, bool? reverse, int? timeout)
        {
            try
            {
                List<Event> events = _eventApi.getEvents(limit, start, "", type, personId, deviceId, reverse, timeout);
                // An empty list prints nothing at all, not even the header row.
                foreach (Event ev in events)
                {
                    // Prints the header only before the first row, by comparing each event with
                    // the first element; for three events, the flags are true, false, false.
                    PrintEvent(ev, ev == events[0]);
                }
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        /// <summary>
        /// Always prints the header, since exactly one row follows. A missing ID is reported
        /// through PrintError as not found.
        /// </summary>
        static void GetEvent(int id, int? timeout)
        {
            try
            {
                Event ev = _eventApi.getEvent(id, "", timeout);
                PrintEvent(ev, true);
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        /// <summary>
        /// The filter and timeout options are ignored here; only the three descriptions are sent,
        /// and the two optional ones may be null.
        /// </summary>
        static void AddEvent(String eventDesc, String persDesc, String devDesc)
        {
            try
            {
                // Echoes the inputs before sending; null descriptions show as empty text between
                // the commas.
                Console.WriteLine("add event: {0}, {1}, {2}.", eventDesc, persDesc, devDesc);

                CustomEvent evn = new CustomEvent();
                evn.description = eventDesc;
                evn.personDescription = persDesc;
                evn.deviceDescription = devDesc;
                // The API returns the new event's ID, which can then be passed to -id to fetch the
                // created event.
                int? evId = _eventApi.addEvent(evn);

                Console.WriteLine("Done. ID of new custom event: {0}", evId);
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }
    }
}
