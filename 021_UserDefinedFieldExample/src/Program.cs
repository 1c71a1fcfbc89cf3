/*
 * Runs a command-line client that reads connection settings and query options from its arguments,
 * logs in to the panel, runs one user-defined field query and logs out. ParseArguments fills the
 * static fields, and Main picks the query from them. Main then creates both API clients, obtains a
 * session key and registers it as a default Authorization header before the query runs. The login,
 * query and logout steps send ApiException failures to PrintError, and query results go through
 * PrintUserDefinedField as semicolon-separated lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Swagger.Client.Api;
using Swagger.Client.Common;
using Swagger.Client.Model;
using ArgumentParser;

namespace UserDefinedFieldExample
{
   class Program
   {
      // Default values for connection and credentials.
      private static string _path = "";
      private static string _username = "";
      private static string _password = "";

      // Parameters for methods (optional).
      private static int? _id = null;
      private static int? _limit = null;
      private static int? _start = null;

      // APIs.
      private static AuthApi _authApi;
      private static UserDefinedFieldsApi _userDefinedFieldApi;

      /// <summary>
      /// Returns without contacting the panel when the arguments fail to parse. Returns without
      /// logging out when login fails, since no session exists then.
      /// </summary>
      static void Main(string[] args)
      {
         // Parse arguments and call appropriate method.
         if (!ParseArguments(args))
         {
            Console.WriteLine(Help.Description);
            return;
         }

         // Set SSL/TLS options (no certificate validation).
         ServicePointManager.ServerCertificateValidationCallback =
            (sender, certificate, chain, sslPolicyErrors) => { return true; };

         // Set method that will be used (depending on input parameters).
         Action method;

         // When id is given, limit and start are ignored even if they were also supplied. The
         // lambdas capture the static fields and read them only when invoked after login.
         if (_id != null)
            method = () => GetUserDefinedField((int)_id);
         else
            method = () => GetUserDefinedFields(_limit, _start);

         // Set connection and login.
         _authApi = new AuthApi(_path);
         _userDefinedFieldApi = new UserDefinedFieldsApi(_path);

         LoginCredentials loginCredentials = new LoginCredentials
         {
            username = _username,
            password = _password
         };

         SessionKey sessionKey = null;

         try
         {
            // An ApiException here carries an HTTP status and goes to PrintError. Any other
            // exception is reported only by its message as a connection error.
            sessionKey = _authApi.login(loginCredentials);
         }
         catch (ApiException exception)
         {
            PrintError(exception);
            return;
         }
         catch (Exception exception)
         {
            Console.WriteLine("Error while connecting to the panel [{0}].",
               exception.Message);
            return;
         }

         // Add default header for authorization token (valid for all methods).
         _authApi.getInvoker().addDefaultHeader("Authorization",
            sessionKey.sessionKey);

         // Call appropriate method.
         method();

         // Log out from device.
         try
         {
            // Runs even after a failed query, because the query methods catch their own
            // ApiException. Only ApiException is handled here.
            _authApi.logout();
         }
         catch (ApiException exception)
         {
            PrintError(exception);
         }
      }

      // Validate and parse input parameters.
      static bool ParseArguments(string[] args)
      {
         var inputs = new Arguments(args);

         // Either help flag, or a missing path, username or password, makes Main print the help
         // text instead of running.
         if ((inputs["help"] != null) || (inputs["h"] != null) ||
            (inputs["path"] == null) || (inputs["username"] == null) ||
            (inputs["password"] == null))
         {
            return false;
         }

         _path = inputs["path"];

         if (!_path.EndsWith("/"))
            _path += "/";

         _username = inputs["username"];
         _password = inputs["password"];

         try
         {
            // int.Parse throws on non-numeric or out-of-range text such as 99999999999. The catch
            // turns that into a false result, so the help text is shown.
            if (inputs["id"] != null)
               _id = int.Parse(inputs["id"]);
            if (inputs["limit"] != null)
               _limit = int.Parse(inputs["limit"]);
            if (inputs["start"] != null)
               _start = int.Parse(inputs["start"]);
         }
         catch
         {
            return false;
         }

         return true;
      }

      // Handle API exceptions and convert them to meaningful error strings.
      static void PrintError(ApiException exception)
      {
         // ErrorCode is compared with HTTP status numbers. 204 prints as item not found, 401 as
         // invalid credentials, 403 as invalid permissions, and any other code gets the generic
         // message.
         switch (exception.ErrorCode)
         {
            case (int)HttpStatusCode.NoContent:
               Console.WriteLine(
                  "Item not found [{0}, error code {1}].",
                  exception.Message,
                  exception.ErrorCode
               );
               break;
            case (int)HttpStatusCode.Unauthorized:
               Console.WriteLine(
                  "Invalid credentials [{0}, error code {1}].",
                  exception.Message,
                  exception.ErrorCode
               );
               break;
            case (int)HttpStatusCode.Forbidden:
               Console.WriteLine(
                  "Invalid permissions [{0}, error code {1}].",
                  exception.Message,
                  exception.ErrorCode
               );
               break;
            default:
               Console.WriteLine("Error [{0}, error code {1}].",
                  exception.Message,
                  exception.ErrorCode
               );
               break;
         }
      }

      // Print user-defined field to console.
      static void PrintUserDefinedField(UserDefinedField userDefinedField,
         bool printHeader)
      {
         // The header columns match the order of the data line below, and each line ends with a
         // trailing semicolon.
         if (printHeader)
            Console.WriteLine("ID;Name;Required;Secured;");

         Console.WriteLine("{0};{1};{2};{3};",
            userDefinedField.id,
            userDefinedField.name,
            userDefinedField.required,
            userDefinedField.secured
         );
      }

      // Call API method to get all user-defined fields.
      // Parameters "limit" and "start" are optional.
      static void GetUserDefinedFields(
         int? limit,
         int? start)
      {
         List<UserDefinedField> userDefinedFields;

         try
         {
            // Null limit and start are passed through unchanged. The header prints only for the
            // item that is the same reference as the first list element, so an empty list prints
            // nothing, not even the header.
            userDefinedFields =
               _userDefinedFieldApi.getUserDefinedFields
               (
                  limit: limit,
                  start: start
               );

            // Process result.
            foreach (var userDefinedField in userDefinedFields)
               PrintUserDefinedField(userDefinedField,
                  userDefinedField == userDefinedFields[0]);
         }
         catch (ApiException exception)
         {
            PrintError(exception);
            return;
         }
      }

      // Call API method to get user-defined field with specific ID.
      static void GetUserDefinedField(int id)
      {
         UserDefinedField userDefinedField;

         try
         {
            // A single result always gets its own header, since it is the only line printed.
            userDefinedField =
               _userDefinedFieldApi.getUserDefinedField
               (
                  id: id
               );

            // Process result.
            PrintUserDefinedField(userDefinedField, true);
         }
         catch (ApiException exception)
         {
            PrintError(exception);
            return;
         }
      }
   }
}
