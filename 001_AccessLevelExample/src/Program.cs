/*
 * Command-line client that logs into a panel over its REST API, runs one access level query, and
 * then logs out. Main first validates the arguments through ParseArguments, which fills the static
 * fields. It then picks either the single-ID query or the list query, logs in through AuthApi,
 * attaches the returned session key as an Authorization header, runs the chosen query, and finally
 * calls logout. Results are printed as semicolon-separated rows by PrintAccessLevel, and every
 * ApiException along the way becomes a one-line message from PrintError.
 */
using Swagger.Client.Model;
using Swagger.Client.Api;
using Swagger.Client.Common;
using System;
using ArgumentParser;
using System.Net;

namespace AccessLevelExample
{
    class Program
    {
        /* Path to the panel (IP address). */
        private static string _path = "";

        /* Username for logging into the panel. */
        private static string _username = "";

        /* Password for logging into the panel. */
        private static string _password = "";

        /* Internal value used as an identifier for the access level.
           Used to get the configuration of a single access level. */
        private static int? _id = null;

        /* A numerical value which defines the maximum number of returned
           objects. */
        private static int? _limit = null;

        /* Internal value indicating the first ID of the objects. */
        private static int? _start = null;

        /* REST API authentication instance. */
        private static Swagger.Client.Api.AuthApi _authApi = null;

        /* REST API access level instance. */
        private static Swagger.Client.Api.AccessLevelsApi _accessLevelApi = null;

        /*
         * Application entry point.
         */
        static void Main(string[] args)
        {
            // A missing required option, a help flag or an unparsable number ends the run here
            // with the usage text, before the panel is contacted.
            if (!ParseArguments(args)) {
                Console.WriteLine(Help.Description);
                return;
            }

            /* Override certificate validation function to allow working with 
               self signed certificates without validation. */
            ServicePointManager.ServerCertificateValidationCallback =
                (sender, certificate, chain, errors) => {
                    return true;
                };

            /* Select a method to execute based on the input arguments. */
            Action method;
            // An -id takes precedence: when it is given, -limit and -start are ignored even if
            // they were supplied. The lambdas read the static fields only when method() runs,
            // which is after login.
            if (_id != null) {
                method = () => GetAccessLevel((int)_id);
            }
            else { /* _id was null */
                method = () => GetAccessLevels(_limit, _start);
            }

            /* Create an authentication instance for connecting to the panel. */
            _authApi = new AuthApi(_path);

            /* Create an access level instance. */
            _accessLevelApi = new AccessLevelsApi(_path);

            LoginCredentials credentials = new LoginCredentials();
            credentials.username = _username;
            credentials.password = _password;

            // A login failure returns before the query and before logout, because no session
            // exists. An ApiException gets a status-specific message (for example, 401 prints
            // Invalid credentials), while any other exception, such as one from an unreachable
            // host, prints the connection error.
            SessionKey sessionKey = null;
            try {
                sessionKey = _authApi.login(credentials);
            }
            catch (ApiException e) {
                PrintError(e);
                return;
            }
            catch (Exception e) {
                Console.WriteLine(
                    "Error while connecting to the panel [{0}].", e.Message);
                return;
            }

            /* Send session key in the requests for authorization. */
            _authApi.getInvoker().addDefaultHeader(
                "Authorization", sessionKey.sessionKey);

            // Runs only after the Authorization header has been set. Query errors are caught
            // inside the chosen method, so the logout below is still attempted after a failed
            // query.
            method();

            // Only ApiException is caught here; any other exception from logout is not handled.
            try {
                _authApi.logout();
            }
            catch (ApiException e) {
                PrintError(e);
            }
        }


        /*
         * Parses application input parameters.
         * 
         * Assigns the input values to the global variables.
         * 
         * Arguments:
         *   args is an array of input parameter strings.
         * 
         * Returns:
         *   True on success, false otherwise.
         */
        static bool ParseArguments(string[] args)
        {
            Arguments arguments = new Arguments(args);

            // Returning false on -help or -h sends Main to print the usage text even when all
            // required options are present.
            if (arguments["help"] != null || arguments["h"] != null ||
                arguments["path"] == null || arguments["username"] == null ||
                arguments["password"] == null) {
                return false;
            }

            _path = arguments["path"];
            if (!_path.EndsWith("/")) _path += "/";
            _username = arguments["username"];
            _password = arguments["password"];

            // Parse the optional parameters.
            try {
                // A non-numeric or out-of-range value makes int.Parse throw, and the catch turns
                // that into false so the usage text is printed. Fields parsed before the failing
                // one stay set, but they go unused because Main returns.
                if (arguments["id"] != null)
                    _id = int.Parse(arguments["id"]);
                if (arguments["limit"] != null)
                    _limit = int.Parse(arguments["limit"]);
                if (arguments["start"] != null)
                    _start = int.Parse(arguments["start"]);
            }
            catch {
                return false;
            }

            return true;
        }


        /*
         * <summary>Prints the given error information in console.</summary>
         */
        static void PrintError(ApiException e)
        {
            // Switches on the numeric HTTP status carried by the exception. 402 has its own case
            // label but shares the generic message, as do all unlisted codes.
            switch (e.ErrorCode) {
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine("Item not found [{0}, error code {1}].",
                        e.Message, e.ErrorCode); break;
                case (int)HttpStatusCode.Unauthorized:
                    Console.WriteLine("Invalid credentials [{0}, error code {1}]." ,
                        e.Message, e.ErrorCode); break;
                case (int)HttpStatusCode.Forbidden:
                    Console.WriteLine("Invalid permissions [{0}, error code {1}].",
                        e.Message, e.ErrorCode); break;
                case (int)HttpStatusCode.PaymentRequired:
                default: Console.WriteLine("Error [{0}, error code {1}].", e.Message, 
                    e.ErrorCode); break;
             }
        }


        /*
         * <summary>Prints the given access level in console (CSV format).
         * </summary>
         */
        static void PrintAccessLevel(AccessLevel accessLevel, bool printHeader)
        {
            // Callers pass true only for the first row, so the header appears once, above all the
            // rows.
            if (printHeader)
                Console.WriteLine("ID;Name;");

            Console.WriteLine("{0};{1};",
                accessLevel.id, accessLevel.name);
        }


        /*
         * <summary>Prints a list of the access level configurations based on
         * the given parameters.</summary>
         * 
         * <param name="limit">A numerical value which defines the maximum
         * number of returned objects.</param>
         * 
         * <param name="start">Internal value indicating the first ID of the 
         * objects.</param>
         */
        static void GetAccessLevels(int? limit, int? start)
        {
            try {
                var accessLevels = _accessLevelApi.getAccessLevels(limit, start);

                foreach (var accessLevel in accessLevels) {
                    // The header flag compares each item by reference with the first element, so
                    // it is true only for the first row. An empty result prints nothing, not even
                    // the header, and accessLevels[0] is never read because the loop body does not
                    // run.
                    PrintAccessLevel(accessLevel, accessLevel == accessLevels[0]);
                }
            }
            catch (ApiException e) {
                PrintError(e);
            }
        }


        /*
         * <summary>Prints the access level configuration based on 
         * the given parameters.</summary>
         * 
         * <param name="id">Internal value used as an identifier for the 
         * access level. Used to get the access level configuration.</param>
         */
        static void GetAccessLevel(int id)
        {
            try {
                // A failure reported by the API as an ApiException, such as a missing ID, is
                // printed through PrintError; otherwise the single result is printed with its
                // header.
                var accessLevel = _accessLevelApi.getAccessLevel(id);

                PrintAccessLevel(accessLevel, true);
            }
            catch (ApiException e) {
                PrintError(e);
            }
        }
    }
}
