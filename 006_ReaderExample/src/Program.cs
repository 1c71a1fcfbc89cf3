/*
 * Runs one reader request from the command line. Arguments are parsed into static fields, then
 * either the list call or the single-reader call is chosen as a deferred action. The program logs
 * in for a session key, attaches that key as the Authorization header, runs the chosen action and
 * logs out. ParseArguments fills the shared static state that Main and the Get methods read, so it
 * must run first. A failure before the request prints a message and ends the run.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using ArgumentParser;

using Swagger.Client.Api;
using Swagger.Client.Model;
using Swagger.Client.Common;

namespace ReaderExample
{
    class Program
    {
        private static AuthApi _authApi;
        private static DevicesApi _deviceApi;

        /// <summary>
        /// Once parsing succeeds, _path always ends in a slash.
        /// </summary>
        private static string _path = "";
        private static string _username = "";
        private static string _password = "";

        /// <summary>
        /// Null means the argument was absent. A null _id selects the list call, and a null _limit
        /// or _start is passed straight to getReaders.
        /// </summary>
        private static int? _id = null;
        private static int? _limit = null;
        private static int? _start = null;

        static void Main(string[] args)
        {
            //
            // Parse command line parameters.
            //
            if (!ParseArguments(args))
            {
                // Reached on a help request, a missing mandatory argument or a number that fails
                // to parse; in all three cases the usage text is the only feedback.
                Console.WriteLine(Help.Description);

                return;
            }
            //
            // Workaround for TLS.
            //  
            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(Object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
            {
                return (true);
            };

            Action getMethod = null;

            // The request is chosen here but deferred until after login, so the same login and
            // logout steps wrap either call. If -id is given together with -limit or -start, -id
            // wins and the others are ignored.
            if (_id == null)
            {
                //
                // Get all readers.
                //
                getMethod = delegate()
                {
                    GetReaders(_limit, _start);
                };
            }
            else
            {
                //
                // Get reader.
                //
                getMethod = delegate()
                {
                    GetReader(_id.Value);
                };
            }
            //
            // Instantiate API classes with the correct connection path, but without authentication.
            //
            _authApi = new AuthApi(_path);
            // Neither client carries credentials yet; the session key is attached only after login
            // returns.
            _deviceApi = new DevicesApi(_path);
            //
            // Authenticate the user and retrieve session key.
            //
            LoginCredentials credentials = new LoginCredentials();

            credentials.username = _username;
            credentials.password = _password;

            SessionKey sessionKey = null;

            try
            {
                // An ApiException means the panel answered with an error such as bad credentials.
                // Any other exception, for example an unreachable host, is reported as a
                // connection error. Both cases return before any reader request or logout.
                sessionKey = _authApi.login(credentials);
            }
            catch (ApiException exception)
            {
                PrintError(exception);

                return;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Error while connecting to the panel [{0}].", exception.Message);

                return;
            }
            //
            // Set the authorization header using the session key.
            //
            _authApi.getInvoker().addDefaultHeader("Authorization", sessionKey.sessionKey);
            //
            // Get the selected reader(s).
            //
            getMethod();
            //
            // Logout the user.
            //
            try
            {
                // Only ApiException is caught here and in the Get methods, so any other failure
                // during the request leaves Main before this logout runs.
                _authApi.logout();
            }
            catch (ApiException exception)
            {
                PrintError(exception);
            }
        }

        static bool ParseArguments(string[] args)
        {
            Arguments arguments = new Arguments(args);
            //
            // Check for help parameter.
            //
            if (arguments["help"] != null || arguments["h"] != null)
            {
                return false;
            }
            //
            // These parameters are mandatory.
            //
            if (arguments["path"] == null || arguments["username"] == null || arguments["password"] == null)
            {
                return false;
            }
            //
            // Try to parse parameters.
            //
            _path = arguments["path"];

            if (_path.EndsWith("/") == false)
            {
                _path += "/";
            }

            _username = arguments["username"];
            _password = arguments["password"];

            try
            {
                // Int32.Parse throws on text such as "abc" or on a value beyond int range such as
                // 3000000000, and the catch turns either into a false return. Fields parsed before
                // the failing one keep their values, but Main exits without using them.
                if (arguments["id"] != null)
                {
                    _id = Int32.Parse(arguments["id"]);
                }

                if (arguments["limit"] != null)
                {
                    _limit = Int32.Parse(arguments["limit"]);
                }

                if (arguments["start"] != null)
                {
                    _start = Int32.Parse(arguments["start"]);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks a message by error code: a 401, for example, prints Invalid credentials. Any
        /// unlisted code, including 0, falls to the generic line, and every branch also prints the
        /// code and the exception message.
        /// </summary>
        static void PrintError(ApiException exception)
        {
            //
            // Print an error depending on the error code. If you need more detailed description, 
            // please refer to this method in the TruPortal Interactive API Reference. Use HTTP
            // response code if the error code is not set.
            //
            switch (exception.ErrorCode)
            {
                // A 204 No Content is reported as reader not found, whichever call raised it.
                case (int)System.Net.HttpStatusCode.NoContent:
                    {
                        Console.WriteLine("Reader not found [{0}, error code {1}].", exception.Message, exception.ErrorCode);
                        break;
                    }
                case (int)System.Net.HttpStatusCode.Unauthorized:
                    {
                        Console.WriteLine("Invalid credentials [{0}, error code {1}].", exception.Message, exception.ErrorCode);
                        break;
                    }
                case (int)System.Net.HttpStatusCode.Forbidden:
                    {
                        Console.WriteLine("Invalid permissions [{0}, error code {1}].", exception.Message, exception.ErrorCode);
                        break;
                    }
                default:
                    {
                        Console.WriteLine("Error [{0}, error code {1}].", exception.Message, exception.ErrorCode);
                        break;
                    }
            }
            //
            // Other possible errors are connection errors, serialization errors and so on ...
            //
        }

        /// <summary>
        /// Writes one semicolon-separated line of ID and name, preceded by the column header when
        /// printHeader is true.
        /// </summary>
        static void PrintReader(Reader reader, bool printHeader)
        {
            if (printHeader == true)
            {
                Console.WriteLine("ID;Name;");
            }
            //
            // Configuration made in this example is basic. Other fields are available.
            //
            Console.WriteLine("{0};{1};", reader.id, reader.name);
        }

        static void GetReaders(int? limit, int? start)
        {
            try
            {
                List<Reader> readers = _deviceApi.getReaders(limit, start);

                foreach (Reader reader in readers)
                {
                    // The header goes out only with the list's first element, so an empty list
                    // prints nothing, not even the header.
                    PrintReader(reader, reader == readers[0]);
                }
            }
            catch (ApiException exception)
            {
                PrintError(exception);
            }
        }

        static void GetReader(int id)
        {
            try
            {
                // A single result is always printed with its header, matching the format of the
                // list output.
                Reader reader = _deviceApi.getReader(id);
                //
                // Always print a header.
                //
                PrintReader(reader, true);
            }
            catch (ApiException exception)
            {
                PrintError(exception);
            }
        }
    }
}
