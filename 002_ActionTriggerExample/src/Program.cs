/*
 * Command-line client that logs in to the panel, runs one action trigger request and logs out.
 * ParseArguments fills the static option fields first. Main then picks one of three request
 * methods as a delegate and builds both API clients from the same path. It invokes the delegate
 * only after a successful login has attached the session key as an Authorization header. Each
 * request method catches its own ApiException and reports it through PrintError, so a failed
 * request still reaches logout, and results print as semicolon-separated ID and name rows.
 */
using Swagger.Client.Api;
using Swagger.Client.Model;
using Swagger.Client.Common;
using System;
using ArgumentParser;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace ActionTriggerExample
{
    class Program
    {
        /// <summary>
        /// Parsed option values; a null nullable means the option was absent, and those nulls drive
        /// the mode choice in Main.
        /// </summary>
        private static string _path = "";
        private static string _username = "";
        private static string _password = "";
        private static int? _id = null;
        private static int? _limit = null;
        private static int? _start = null;
        private static bool? _activate = null;

        /// <summary>
        /// Built in Main after parsing; the request methods use _actionTriggerApi and assume Main
        /// has created it and logged in.
        /// </summary>
        private static AuthApi _authApi = null;
        private static ActionTriggersApi _actionTriggerApi;

        static void Main(string[] args)
        {
            // A false result covers help flags, missing required options and unparseable numbers
            // or booleans. Each of these prints the usage text and exits without contacting the
            // panel.
            if(!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) =>
            { return true; };

            // The mode is chosen before connecting. No id lists triggers using limit and start, an
            // id alone reads one trigger, and an id with activate executes it. Limit and start are
            // ignored when an id is given, and activate is ignored without an id.
            Action runAction = null;

            if (!_id.HasValue)
                runAction = () => GetActionTriggers(_limit, _start);
            else
            {
                if (!_activate.HasValue)
                    runAction = () => GetActionTrigger(_id.Value);
                else
                    runAction = () => ExecuteActionTrigger(_id.Value, _activate.Value);
            }

            _authApi = new AuthApi(_path);
            _actionTriggerApi = new ActionTriggersApi(_path);

            LoginCredentials loginCredentials = new LoginCredentials();
            loginCredentials.username = _username;

            loginCredentials.password = _password;
            SessionKey authToken = null;
            try
            {
                // A login failure returns before runAction, so neither the request nor logout is
                // attempted. A non-API exception, such as a connection failure, is reported with
                // its message only.
                authToken = _authApi.login(loginCredentials);
            }
            catch(ApiException e)
            {
                PrintError(e);
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error while connecting to the panel [{0}].", e.Message);
                return;
            }

            // The header is added only after login succeeds, and runAction must follow this line
            // so its request is made with the session key already set.
            _authApi.getInvoker().addDefaultHeader("Authorization", authToken.sessionKey);

            runAction();

            // Logout runs even when the request failed, because the request methods catch their
            // own ApiExceptions.
            try
            {
                _authApi.logout();
            }
            catch(ApiException e)
            {
                PrintError(e);
            }
        }

        static bool ParseArguments(string[] args)
        {
            Arguments arguments = new Arguments(args);

            if (arguments["help"] != null || arguments["h"] != null)
                return false;

            if (arguments["path"] == null || arguments["username"] == null || arguments["password"] == null)
                return false;

            _path = arguments["path"];

            if (!_path.EndsWith("/"))
                _path += "/";


            _username = arguments["username"];
            _password = arguments["password"];

            try
            {
                if (arguments["id"] != null)
                    _id = int.Parse(arguments["id"]);

                if (arguments["limit"] != null)
                    _limit = int.Parse(arguments["limit"]);

                if (arguments["start"] != null)
                    _start = int.Parse(arguments["start"]);

                if (arguments["activate"] != null)
                    _activate = bool.Parse(arguments["activate"]);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Translates the HTTP status in ErrorCode into a message. A 204 NoContent is reported as a
        /// missing trigger, 401 and 403 as credential and permission problems, and any other code
        /// generically.
        /// </summary>
        static void PrintError(ApiException e)
        {
            switch (e.ErrorCode)
            {
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine("Action trigger not found [{0}, error code {1}].", e.Message, e.ErrorCode);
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
        /// The caller decides through printHeader whether the ID;Name; header row precedes this
        /// trigger's data row.
        /// </summary>
        static void PrintActionTrigger(ActionTrigger actionTrigger, bool printHeader)
        {
            if(printHeader)
                Console.WriteLine("ID;Name;");

            Console.WriteLine("{0};{1};", actionTrigger.id, actionTrigger.name);
        }

        static void GetActionTriggers(int? limit, int? start)
        {
            try
            {
                var actionTriggers = _actionTriggerApi.getActionTriggers(limit, start);

                foreach (var actionTrigger in actionTriggers)
                    PrintActionTrigger(actionTrigger, actionTrigger == actionTriggers[0]);
            }
            catch(ApiException e)
            {
                PrintError(e);
            }
        }

        static void GetActionTrigger(int id)
        {
            try
            {
                ActionTrigger actionTrigger = _actionTriggerApi.getActionTrigger(id);
                PrintActionTrigger(actionTrigger, true);
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        static void ExecuteActionTrigger(int id, bool activate)
        {
            try
            {
                // The API takes the action as a string, with true mapping to activation and false
                // to deactivation. Done. prints only when the call returns without an
                // ApiException.
                string action = activate ? "activation" : "deactivation";
                Console.WriteLine("{1} action trigger {0}.", id, activate ? "Activating" : "Deactivating");
                _actionTriggerApi.executeActionTrigger(id, action);
                Console.WriteLine("Done.");
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }
    }
}
