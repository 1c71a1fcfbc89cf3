/*
 * Command-line client that logs into a panel, fetches either every input or one input by ID,
 * prints them as semicolon-separated rows, and logs out. ParseArguments first fills the static
 * connection and filter fields, then Main picks the fetch action, builds the API objects, logs in,
 * stores the session key as an Authorization header, runs the action and logs out. Login, logout
 * and both fetch helpers send ApiException through PrintError, so those failures end as a console
 * message.
 */
using System;
using System.Collections.Generic;

using ArgumentParser;

using Swagger.Client.Api; // AuthApi, DevicesApi
using Swagger.Client.Common; // ApiException
using Swagger.Client.Model; // Input, LoginCredentials, SessionKey

namespace InputExample
{
    class Program
    {
        static private string _path = "";
        static private string _username = "";
        static private string _password = "";

        static private AuthApi _authApi;
        static private DevicesApi _deviceApi;

        /// <summary>
        /// Null means the argument was absent; a set _id sends Main to the single-input call and
        /// leaves _limit and _start unused.
        /// </summary>
        static private int? _id = null;
        static private int? _limit = null;
        static private int? _start = null;

        static void Main(string[] args)
        {
            // A missing required argument, -help/-h, or an unparseable number all end here with no
            // network traffic.
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            // Avoid wrong security certificate message.
            // Do this instead of adding the certificate in SwaggerAPI class
            // just to avoid the need to regenerate the DLL after certificate
            // changes.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = 
                    ((sender, cert, chain, error) => true);

            Action action;
            // The call is captured in a lambda before login so it runs only once a session exists;
            // for example -id=3 -limit=5 yields GetInput(3), and the limit is ignored.
            if (_id == null)
            {
                action = () => GetInputs(_limit, _start);
            }
            else
            {
                action = () => GetInput((int) _id);
            }

            _authApi = new AuthApi(_path);
            _deviceApi = new DevicesApi(_path);

            // Do login
            LoginCredentials loginCredentials = new LoginCredentials();
            loginCredentials.username = _username;
            loginCredentials.password = _password;

            SessionKey response = null;
            try
            {
                // On any failure Main returns before the action and before logout, since no
                // session was opened.
                response = _authApi.login(loginCredentials);
            }
            catch (ApiException ex)
            {
                PrintError(ex);
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error while connecting to the panel [{0}].",
                        ex.Message);
                return;
            }

            // The session key becomes a default header on this invoker, so requests made after
            // this point carry it.
            _authApi.getInvoker().addDefaultHeader("Authorization",
                    response.sessionKey);


            // Run action
            action();


            // Do logout
            try
            {
                // Logout runs even when the action printed an error, because GetInputs and
                // GetInput catch ApiException themselves.
                _authApi.logout();
            }
            catch (ApiException ex)
            {
                PrintError(ex);
            }
        }

        static private bool ParseArguments(string[] args)
        {
            ArgumentParser.Arguments arguments = new Arguments(args);

            if (arguments["help"] != null || arguments["h"] != null
                    || arguments["path"] == null || arguments["username"] == null
                    || arguments["password"] == null)
            {
                return false;
            }

            _path = arguments["path"];
            if (!_path.EndsWith("/"))
            {
                _path += "/";
            }
            _username = arguments["username"];
            _password = arguments["password"];

            // int.Parse throws on text such as "abc" or on values beyond int.MaxValue; the catch
            // turns any such failure into false, so the help text is shown.
            try
            {
                if (arguments["id"] != null)
                {
                    _id = int.Parse(arguments["id"]);
                }
                if (arguments["limit"] != null)
                {
                    _limit = int.Parse(arguments["limit"]);
                }
                if (arguments["start"] != null)
                {
                    _start = int.Parse(arguments["start"]);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        static private void PrintError(ApiException ex)
        {
            // A 204 status is reported as a missing input; any unlisted code falls to the generic
            // message.
            switch (ex.ErrorCode)
            {
                case (int)System.Net.HttpStatusCode.NoContent:
                    {
                        Console.WriteLine("Input not found [{0}, error code {1}].",
                                    ex.Message, ex.ErrorCode);
                    }
                    break;

                case (int)System.Net.HttpStatusCode.Unauthorized:
                    {
                        Console.WriteLine("Invalid credentials [{0}, error code {1}].",
                                    ex.Message, ex.ErrorCode);
                    }
                    break;

                case (int)System.Net.HttpStatusCode.Forbidden:
                    {
                        Console.WriteLine("Invalid permissions [{0}, error code {1}].",
                                    ex.Message, ex.ErrorCode);
                    }
                    break;

                default:
                    {
                        Console.WriteLine("Error [{0}, error code {1}].", ex.Message,
                                    ex.ErrorCode);
                    }
                    break;
            }
        }

        static private void PrintInput(Input input, bool printHeader)
        {
            if (printHeader)
            {
                // Column order of the header matches the row format below.
                Console.WriteLine("ID;Name;State;");
            }
            Console.WriteLine("{0};{1};{2};",
                        input.id, input.name, input.state);
        }

        static private void GetInputs(int? limit, int? start)
        {
            /* Test getting inputs */
            try
            {
                List<Input> response = _deviceApi.getInputs(limit, start);
                foreach (var input in response)
                {
                    // The header is printed only for the element that is the same object as
                    // response[0]; an empty list prints nothing, not even the header.
                    PrintInput(input, input == response[0]);
                }
            }
            catch (ApiException ex)
            {
                PrintError(ex);
            }
        }

        static private void GetInput(int id)
        {
            try
            {
                Input response = _deviceApi.getInput(id);
                // A single result always gets its own header row.
                PrintInput(response, true);
            }
            catch (ApiException ex)
            {
                PrintError(ex);
            }
        }
    }

}
