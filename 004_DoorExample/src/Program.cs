/*
 * Reads command-line options into static fields, picks one of three door operations from which
 * options are present, logs into the panel through the generated REST client, runs the operation
 * and logs out. ParseArguments must fill the fields before the action lambda is built, and login
 * must succeed before the Authorization header is set and the action runs. Each operation catches
 * its own ApiException and reports it through PrintError, so an API failure during the operation
 * still lets logout run.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using Swagger.Client.Api;
using Swagger.Client.Model;
using Swagger.Client.Common;

namespace DoorExample {
    class Program {
        static string _path = "";
        static string _username = "";
        static string _password = "";

        /// <summary>
        /// Null marks an option that was not given; limit and start stay null unless supplied and
        /// are passed to getDoors as they are.
        /// </summary>
        static int? _id = default(int?);
        static int? _limit = default(int?);
        static int? _start = default(int?);

        static string _state = null;
        static int? _personId = default(int?);
        static string _cardNumber = null;

        // API.
        static AuthApi _authApi;
        static DevicesApi _deviceApi;

        static void Main(string[] args) {
            if (!ParseArguments(args)) {
                Console.WriteLine(Help.Description);
                return;
            }

            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
                return true;
            };

            // For example, -id=3 -limit=5 fetches door 3 and ignores the limit, and personId and
            // cardNumber only matter when a state is also given.
            Action action = null;
            if (_id == null) {
                action = () => GetDoors(_limit, _start);
            } else {
                if (_state == null) {
                    action = () => GetDoor(_id.Value);
                } else {
                    action = () => SetDoorState(_id.Value, _state, _personId, _cardNumber);
                }
            }

            _authApi = new Swagger.Client.Api.AuthApi(_path);
            _deviceApi = new Swagger.Client.Api.DevicesApi(_path);
            LoginCredentials loginCredentials = new LoginCredentials();
            loginCredentials.username = _username;
            loginCredentials.password = _password;

            // A failed login returns before the action and before logout; an ApiException carries
            // a status code for PrintError, while any other exception, such as a connection
            // failure, only prints its message.
            SessionKey key = null;
            try {
                key = _authApi.login(loginCredentials);
            } catch (ApiException e) {
                PrintError(e);
                return;
            } catch (Exception e) {
                Console.WriteLine("Error while connecting to the panel [{0}].", e.Message);
                return;
            }

            // The session key from login becomes a default Authorization header on the auth API's
            // invoker, so requests sent through that invoker afterwards carry the session.
            _authApi.getInvoker().addDefaultHeader("Authorization", key.sessionKey);

            action();

            try {
                _authApi.logout();
            } catch (ApiException e) {
                PrintError(e);
            }
        }

        /*
            Parse the input arguments.
        */
        static bool ParseArguments(string[] args) {
            ArgumentParser.Arguments arguments = new ArgumentParser.Arguments(args);

            // The checks treat a null lookup as an absent option, so -h with any value, or a
            // missing path, username or password, sends Main to the help text.
            if (arguments["help"] != null || arguments["h"] != null || arguments["path"] == null || arguments["username"] == null || arguments["password"] == null) {
                return false;
            }

            _path = arguments["path"];
            // With the slash appended, a path given as ending in api or in api/ yields the same
            // base.
            if (!_path.EndsWith("/")) {
                _path += "/";
            }
            _username = arguments["username"];
            _password = arguments["password"];
            _cardNumber = arguments["cardNumber"];

            // Int32.Parse throws on text such as abc or on values outside the int range. The bare
            // catch turns that, or a rejected state, into false, so -id=abc prints the help text.
            try {
                if (arguments["id"] != null) {
                    _id = Int32.Parse(arguments["id"]);
                }
                if (arguments["limit"] != null) {
                    _limit = Int32.Parse(arguments["limit"]);
                }
                if (arguments["start"] != null) {
                    _start = Int32.Parse(arguments["start"]);
                }
                if (arguments["state"] != null) {
                    _state = arguments["state"];

                    String[] availableStates = { "lock", "unlock", "grant-access" };
                    // Array.Find returns null when nothing matches, so only exact, case-sensitive
                    // lock, unlock or grant-access pass, and Lock is rejected.
                    if (Array.Find(availableStates, x => x.Equals(_state)) == null) {
                        throw new ArgumentException("Invalid state!", "action");
                    }

                }
                if (arguments["personId"] != null) {
                    _personId = Int32.Parse(arguments["personId"]);
                }
                if (arguments["start"] != null) {
                    _start = Int32.Parse(arguments["start"]);
                }
            } catch {
                return false;
            }

            return true;
        }

        static void PrintError(ApiException e) {
            // 204 No Content is reported as a missing door, 401 as bad credentials and 403 as
            // missing permissions; any other code gets the generic line, each with the server
            // message and code.
            switch (e.ErrorCode) {
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine("Door not found [{0}, error code {1}].", e.Message, e.ErrorCode);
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

        static void PrintDoor(Door door, bool printHeader) {
            if (printHeader) {
                Console.WriteLine("ID;Name;State;Reader Tamper;RTE Tamper; AUX Tamper;");
            }
            Console.WriteLine("{0};{1};{2};{3};{4};{5};", door.id, door.name, door.state, door.readerTamper, door.rteTamper, door.auxTamper);
        }

        static void GetDoors(int? limit, int? start) {
            try {
                List<Door> doors = _deviceApi.getDoors(limit, start);
                foreach (Door door in doors) {
                    // The header goes out only with the first element, so the rows form one table,
                    // and an empty list prints nothing.
                    PrintDoor(door, door == doors[0]);
                }
            } catch (ApiException e) {
                PrintError(e);
            }
        }

        static void GetDoor(int id) {
            try {
                Door door = _deviceApi.getDoor(id);
                PrintDoor(door, true);
            } catch (ApiException e) {
                PrintError(e);
            }
        }

        static void SetDoorState(int id, String state, int? personId, String cardNumber) {
            try {
                Console.WriteLine("Setting door {0} state to {1}.", id, state);
                // Done is printed only if setDoorState returns without throwing; otherwise
                // PrintError reports the status.
                _deviceApi.setDoorState(id, state, personId, cardNumber);
                Console.WriteLine("Done.");
            } catch (ApiException e) {
                PrintError(e);
            }
        }
    }
}
