/*
 * Runs a console client that reads a path, credentials and an optional id, limit and start from
 * the command line, logs in to the panel, runs one device query and logs out. Main first parses
 * arguments into static fields, then picks either the device list or a single device by id. It
 * builds both API objects on the same path and adds the session key from login as an Authorization
 * default header before the query runs. ApiExceptions go to PrintError, so failures print a line
 * and logout is still attempted.
 */
using Swagger.Client.Api;
using Swagger.Client.Common;
using Swagger.Client.Model;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace DeviceExample
{
    class Program
    {
        #region Variables

        private static string _path = "";
        private static string _username = "";
        private static string _password = "";
        /// <summary>
        /// Null means list mode; any parsed value switches Main to fetching a single device.
        /// </summary>
        private static int? _id = null;
        /// <summary>
        /// Passed unchanged to the listing call and stays null when the option is not given; _start
        /// works the same way.
        /// </summary>
        private static int? _limit = null;
        private static int? _start = null;
        private static AuthApi _authApi;
        private static DevicesApi _deviceApi;

        #endregion Variables

        #region Main

        static void Main(string[] args)
        {
            // Parse arguments. If there is no PATH, USERNAME or PASSWORD, print
            // the help message and exit.
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            // Ignore remote certificate error.
            ServicePointManager.ServerCertificateValidationCallback =
                delegate (object sender,
                        X509Certificate certificate,
                        X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
            {
                return true;
            };

            // Check if mode 1 or 2 was called.
            Action method;
            if (_id == null)
            {
                method = delegate () { GetDevices(_limit, _start); };
            }
            else
            {
                method = delegate () { GetDevice(_id.Value); };
            }

            _authApi = new AuthApi(_path);
            _deviceApi = new DevicesApi(_path);

            // User login. If login fails, print error and exit application.
            var loginCredentials = new LoginCredentials();
            loginCredentials.username = _username;
            loginCredentials.password = _password;

            // Stays null only when login throws, and both catch blocks return, so the header line
            // below never sees null.
            SessionKey sessionKey = null;
            try
            {
                sessionKey = _authApi.login(loginCredentials);
            }
            catch (ApiException ex)
            {
                PrintError(ex);
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(String.Format("Error while connecting to the panel [{0}].", ex.Message));
                return;
            }

            _authApi.getInvoker().addDefaultHeader("Authorization", sessionKey.sessionKey);

            // Execute picked method.
            method();

            // User logout. If fails, print error.
            try
            {
                // Reached even when the chosen query failed, because GetDevices and GetDevice
                // catch their own ApiException; other exception types from logout are not caught
                // here.
                _authApi.logout();
            }
            catch (ApiException ex)
            {
                PrintError(ex);
            }
        }

        #endregion Main

        #region Help

        /// <summary>
        /// Returns false, which makes Main print the help text, when help is requested, a required
        /// option is missing, or a numeric option is not a valid Int32.
        /// </summary>
        private static bool ParseArguments(string[] args)
        {
            var arguments = new ArgumentParser.Arguments(args);

            // Check if help was called ("-help" or "-h").
            if (arguments["help"] != null ||
                arguments["h"] != null ||
                arguments["path"] == null ||
                arguments["username"] == null ||
                arguments["password"] == null)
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

            try
            {
                // The ID can be null. If the ID is set, it means the second mode 
                // should be invoked.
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
                // Int32.Parse throws on text such as abc or on values outside the Int32 range, and
                // any of these fails the whole parse rather than just ignoring that option.
                return false;
            }

            return true;
        }

        #endregion Help

        #region Methods

        private static void PrintError(ApiException error)
        {
            switch (error.ErrorCode)
            {
                // HTTP 204 is reported as device not found; every code other than 204, 401 and 403
                // falls through to the generic message.
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine(String.Format("Device not found [{0}, error code {1}].", error.Message, error.ErrorCode));
                    break;
                case (int)HttpStatusCode.Unauthorized:
                    Console.WriteLine(String.Format("Invalid credentials [{0}, error code {1}].", error.Message, error.ErrorCode));
                    break;
                case (int)HttpStatusCode.Forbidden:
                    Console.WriteLine(String.Format("Invalid permissions [{0}, error code {1}].", error.Message, error.ErrorCode));
                    break;
                default:
                    Console.WriteLine(String.Format("Error [{0}, error code {1}].", error.Message, error.ErrorCode));
                    break;
            }
        }

        private static void PrintDevice(Device device, bool printHeader)
        {
            if (printHeader)
                Console.WriteLine("ID;Name;");

            // Writes semicolon-terminated fields, e.g. a device with id 3 and name Door prints
            // 3;Door;.
            Console.WriteLine("{0};{1};", device.id, device.name);
        }

        private static void GetDevices(int? limit, int? start)
        {
            try
            {
                List<Device> devices = _deviceApi.getDevices(limit, start);
                foreach (Device device in devices)
                {
                    // Compares references, so the ID;Name; header is printed only before the first
                    // element; an empty list prints nothing at all, not even the header.
                    PrintDevice(device, device == devices[0]);
                }
            }
            catch (ApiException ex)
            {
                PrintError(ex);
            }
        }

        private static void GetDevice(int id)
        {
            try
            {
                Device device = _deviceApi.getDevice(id);
                // A single result always gets its own header line.
                PrintDevice(device, true);
            }
            catch (ApiException ex)
            {
                PrintError(ex);
            }
        }

        #endregion Methods
    }
}
