/*
 * Runs one call against the panel's outputs REST API from the command line. Main first has
 * ParseArguments fill the static fields, and if that fails it prints Help.Description and stops.
 * Otherwise it chooses one action from which of the id and activate fields are set, logs in
 * through AuthApi, runs the action through DevicesApi and logs out. The static fields are the
 * state all methods share; every API error ends up in PrintError, and PrintOutput formats what the
 * read actions return.
 */
using Swagger.Client.Api;
using Swagger.Client.Common;
using Swagger.Client.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace OutputExample
{
    class Program
    {
        /// <summary>
        /// Connection and credential values, set only by ParseArguments before any API object is
        /// created.
        /// </summary>
        private static string _path = "";
        private static string _username = "";
        private static string _password = "";
        /// <summary>
        /// Null means the argument was not given; _id and _activate together select the mode in
        /// Main, while _limit and _start are passed through as is.
        /// </summary>
        private static int? _id = null;
        private static int? _limit = null;
        private static int? _start = null;
        private static bool? _activate = null;
        /// <summary>
        /// Created in Main from _path only after parsing succeeds, so they are null while
        /// ParseArguments runs.
        /// </summary>
        private static AuthApi _authApi = null;
        private static DevicesApi _deviceApi = null;

        static void Main(string[] args)
        {
            // A false result covers both a help request and bad or missing arguments, and the
            // usage text is the only output in either case.
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            // if we specify some IP address instead of a host name and the panels certificate is different from the local OS's one
            ServicePointManager.ServerCertificateValidationCallback =
                delegate (object s, X509Certificate certificate,
                    X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return true;
                };

            // The lambdas read the static fields when they run, which is after login; nothing
            // changes those fields in between. For example, "-id=3 -activate=true" selects
            // SetOutputState(3, true), "-limit=3" alone selects GetOutputs(3, null), and
            // "-activate=false" without -id still selects GetOutputs.
            Action action = null;
            if (!_id.HasValue)
            {
                action = () => GetOutputs(_limit, _start);
            }
            else if (!_activate.HasValue)
            {
                action = () => GetOutput(_id.Value);
            }
            else
            {
                action = () => SetOutputState(_id.Value, _activate.Value);
            }

            // login
            _authApi = new AuthApi(_path);
            _deviceApi = new DevicesApi(_path);

            LoginCredentials loginCredentials = new LoginCredentials();
            loginCredentials.username = _username;
            loginCredentials.password = _password;
            SessionKey sessionKey = null;
            try
            {
                // Login must succeed before the action runs; on failure Main returns without
                // running the action or logging out, since no session exists.
                sessionKey = _authApi.login(loginCredentials);
            }
            catch(ApiException e)
            {
                PrintError(e);
                return;
            }
            catch (Exception e)
            {
                // Any non-API exception from login is reported with its message only.
                Console.WriteLine("Error while connecting to the panel [{0}].", e.Message);
                return;
            }
            // The session key from a successful login becomes the default Authorization header on
            // the auth API's invoker; sessionKey is only non-null here because both failure paths
            // above return.
            _authApi.getInvoker().addDefaultHeader("Authorization", sessionKey.sessionKey);

            // do the work
            action();

            // logout
            try
            {
                // Reached even when the action hit an API error, because each action catches its
                // own ApiException.
                _authApi.logout();
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
        }

        /// <summary>
        /// Parse arguments of a calling function.
        /// </summary>
        /// <param name="args">Calling function's arguments.</param>
        /// <returns>True when required arguments are found.</returns>
        private static bool ParseArguments(string[] args)
        {
            ArgumentParser.Arguments _args = new ArgumentParser.Arguments(args);
            // The required keys are checked before any value is read, so a missing -path,
            // -username or -password never reaches the assignments below.
            if (_args["help"] != null || _args["h"] != null || _args["path"] == null ||
                _args["username"] == null || _args["password"] == null)
            {
                return false;
            }
            _path = _args["path"];
            if (!_path.EndsWith("/"))
            {
                _path += "/";
            }
            _username = _args["username"];
            _password = _args["password"];
            // Any parse failure, such as "-id=abc" or "-activate=yes", returns false so Main shows
            // the usage text; fields set before the failure stay set, but Main stops anyway.
            try
            {
                if (_args["id"] != null)
                {
                    _id = Int32.Parse(_args["id"]);
                }
                if (_args["limit"] != null)
                {
                    _limit = Int32.Parse(_args["limit"]);
                }
                if (_args["start"] != null)
                {
                    _start = Int32.Parse(_args["start"]);
                }
                if (_args["activate"] != null)
                {
                    // Boolean.Parse accepts "true" or "false" in any letter case and rejects
                    // anything else, including "1" and "0".
                    _activate = Boolean.Parse(_args["activate"]);
                }
            }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Print API exception in a user friendly way.
        /// </summary>
        /// <param name="e">API exception.</param>
        private static void PrintError(ApiException e)
        {
            // ErrorCode is compared with HTTP status numbers: 204 is reported as a missing output,
            // 401 as bad credentials, 403 as missing permissions, and any other code falls to the
            // generic message.
            switch (e.ErrorCode)
            {
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine("Output not found [{0}, error code {1}].",
                        e.Message, e.ErrorCode);
                    break;
                case (int)HttpStatusCode.Unauthorized:
                    Console.WriteLine("Invalid credentials [{0}, error code {1}].",
                        e.Message, e.ErrorCode);
                    break;
                case (int)HttpStatusCode.Forbidden:
                    Console.WriteLine("Invalid permissions [{0}, error code {1}].",
                        e.Message, e.ErrorCode);
                    break;
                default:
                    Console.WriteLine("Error [{0}, error code {1}].",
                        e.Message, e.ErrorCode);
                    break;
            }
        }

        /// <summary>
        /// Print an Output object.
        /// </summary>
        /// <param name="output"> Output object to print.</param>
        /// <param name="printHeader"> If true, print header first.</param>
        private static void PrintOutput(Output output, bool printHeader)
        {
            // Rows are semicolon-separated with a trailing semicolon, matching the header columns.
            if (printHeader)
            {
                Console.WriteLine("ID;Name;State;");
            }
            Console.WriteLine("{0};{1};{2};",
                output.id, output.name, output.state);
        }

        /// <summary>
        /// Get all outputs.
        /// </summary>
        /// <param name="limit"> A numerical value which defines the maximum number of 
        /// returned objects.</param>
        /// <param name="start"> Internal value indicating the first ID of the objects.</param>
        private static void GetOutputs(int? limit, int? start)
        {
            try
            {
                List<Output> list = _deviceApi.getOutputs(limit, start);
                foreach (Output output in list)
                {
                    // The header is printed for the element that is the same reference as list[0],
                    // so normally once; an empty list prints nothing, not even the header.
                    PrintOutput(output, output == list[0]);
                }
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        /// <summary>
        /// Get an output by ID.
        /// </summary>
        /// <param name="id"> Internal value used as an identifier for the output.</param>
        private static void GetOutput(int id)
        {
            try
            {
                Output output = _deviceApi.getOutput(id);
                PrintOutput(output, true);
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        /// <summary>
        /// Modify an output state.
        /// </summary>
        /// <param name="id"> Internal value used as an identifier for the output.</param>
        /// <param name="active"> Values can be true (active) or false (inactive).</param>
        private static void SetOutputState(int id, bool active)
        {
            try
            {
                // The state string sent to setOutputState is "active" or "inactive"; the message
                // below swaps format indices so the verb comes first, giving "Activating output
                // 3." for id 3, and "Done." is printed only if the call does not throw.
                String state = active ? "active" : "inactive";
                Console.WriteLine("{1} output {0}.",
                        id, active ? "Activating" : "Deactivating");
                _deviceApi.setOutputState(id, state);
                Console.WriteLine("Done.");
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }
    }
}
