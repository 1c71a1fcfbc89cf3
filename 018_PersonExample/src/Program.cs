/*
 * Runs a command-line client for a person REST API: it parses the arguments into static fields,
 * picks one operation as a delegate, logs in to get a session key, loads the user-defined field
 * definitions, runs the operation and then logs out. Every operation takes its inputs as
 * parameters but uses the shared static API clients and _userDefinedFields, so it only works after
 * Main has created the clients, added the Authorization header and loaded the field list. Each
 * operation catches ApiException itself and prints it through PrintError, so Main still goes on to
 * log out after an API failure inside an operation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Swagger.Client.Api;
using Swagger.Client.Common;
using Swagger.Client.Model;

namespace PersonExample
{
    /// <summary>
    /// All members are static; ParseArguments and Main write the fields before any operation
    /// delegate runs.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Null until Main creates it from _path after parsing; its invoker is the one that
        /// receives the session header.
        /// </summary>
        private static AuthApi _authApi = null;
        /// <summary>
        /// Used by every person operation; it receives no session key itself, because Main adds the
        /// key only through _authApi's invoker.
        /// </summary>
        private static PersonsApi _personApi = null;

        private static string _path = "";
        /// <summary>
        /// Both credentials are required: ParseArguments fails without them, and Main copies them
        /// into LoginCredentials.
        /// </summary>
        private static string _username = "";
        private static string _password = "";
        /// <summary>
        /// One of add, modify, delete or upload once parsed, or null when -action is absent; null
        /// makes Main pick a read operation from _id and _file.
        /// </summary>
        private static string _action = null;
        /// <summary>
        /// Nullable so that a missing -id can be told apart from zero; it selects single-person
        /// reads and is passed unchanged, possibly null, to the modify, delete and picture
        /// operations.
        /// </summary>
        private static int? _id = null;
        /// <summary>
        /// Left null when -limit or -start is absent and passed as is to getPersons.
        /// </summary>
        private static int? _limit = null;
        private static int? _start = null;
        /// <summary>
        /// Used both as listing filters and as the names sent when adding or modifying; each stays
        /// null when its argument is absent.
        /// </summary>
        private static string _firstName = null;
        private static string _middleName = null;
        private static string _lastName = null;
        /// <summary>
        /// Maps a field number from 1 to 10 to the value of -field1 to -field10; ParseArguments
        /// creates it empty, so the add and modify loops can iterate it even when no field argument
        /// was given.
        /// </summary>
        private static Dictionary<int, string> _fields = null;
        /// <summary>
        /// Picture path; for reads, its presence switches an -id request from fetching the person
        /// to downloading the picture.
        /// </summary>
        private static string _file = null;

        /// <summary>
        /// Loaded in Main after login and before the operation runs; PrintPerson iterates this list
        /// to build its columns, so it must be set first.
        /// </summary>
        private static List<UserDefinedField> _userDefinedFields = null;

        /// <summary>
        /// Builds the operation delegate before any network call; the delegates read the static
        /// fields when they are invoked, not when they are created.
        /// </summary>
        static void Main(string[] args)
        {
            // False covers bad numbers, an unknown action, missing required values and -help or
            // -h; all of them print the same usage text and end the run without connecting.
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => { return true; });

            Action action = null;
            if (_action != null)
            {
                if (_action.Equals("add"))
                {
                    action = delegate () { AddPerson(_firstName, _middleName, _lastName, _fields); };
                }
                else if (_action.Equals("modify"))
                {
                    action = delegate () { ModifyPerson(_id, _firstName, _middleName, _lastName, _fields); };
                }
                else if (_action.Equals("upload"))
                {
                    action = delegate () { UploadPicture(_id, _file); };
                }
                else
                {
                    // ParseArguments has already rejected every other word, so this last branch is
                    // reached only for delete.
                    action = delegate () { DeletePerson(_id); };
                }
            }
            else if (_id != null)
            {
                if (_file == null)
                {
                    // The cast cannot fail, because this branch is entered only when _id has a
                    // value.
                    action = delegate () { GetPerson((int)_id); };
                }
                else
                {
                    action = delegate () { DownloadPicture(_id, _file); };
                }
            }
            else
            {
                // With neither -action nor -id, all persons are listed using whichever of limit,
                // start and the name filters were given.
                action = delegate () { GetPersons(_limit, _start, _firstName, _middleName, _lastName); };
            }

            _authApi = new AuthApi(_path);
            _personApi = new PersonsApi(_path);

            LoginCredentials credentials = new LoginCredentials();
            credentials.username = _username;
            credentials.password = _password;

            SessionKey key = null;
            try
            {
                // A rejected login arrives as ApiException and goes through PrintError, so a 401
                // prints Invalid credentials; any other exception, such as a failed connection,
                // prints its message. Either way the run stops with no session to log out of.
                key = _authApi.login(credentials);
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error while connecting to the panel [{0}].", e.Message);
                return;
            }

            // The person and field clients built from the same path get no key themselves; their
            // calls are all made after this header is set.
            _authApi.getInvoker().addDefaultHeader("Authorization", key.sessionKey);

            try
            {
                // Use getUserDefinedFields() method to get the "Field 1", "Field 2", ... items.
                _userDefinedFields = new UserDefinedFieldsApi(_path).getUserDefinedFields();

                // The operation runs only after the field list is loaded, because PrintPerson
                // walks _userDefinedFields to build its columns.
                action();
            }
            catch (ApiException e)
            {
                // An ApiException from loading the field list, or one that an operation lets
                // escape, returns here before the logout call.
                PrintError(e);
                return;
            }

            try
            {
                // Reached after the operation even when it printed its own error, so the session
                // is closed in that case too.
                _authApi.logout();
            }
            catch (ApiException e)
            {
                PrintError(e);
            }
        }

        /// <summary>
        /// Returns false instead of throwing for every input problem, and Main then prints the
        /// usage text; fields assigned before a failure keep their values but are never used,
        /// because Main stops.
        /// </summary>
        private static bool ParseArguments(string[] args)
        {
            ArgumentParser.Arguments arguments = new ArgumentParser.Arguments(args);

            // A missing key is treated as null here; -help or -h wins even when all required
            // values are present.
            if (arguments["help"] != null
                || arguments["h"] != null               
                || arguments["path"] == null
                || arguments["username"] == null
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
            _firstName = arguments["firstName"];
            _middleName = arguments["middleName"];
            _lastName = arguments["lastName"];
            _file = arguments["file"];

            try
            {
                if (arguments["action"] != null)
                {
                    _action = arguments["action"];

                    string[] actions = { "add", "modify", "delete", "upload" };
                    // Array.Find with string.Equals is an exact, case-sensitive match, so
                    // -action=Add is rejected like any unknown word.
                    string result = Array.Find(actions, x => x.Equals(_action));

                    if (result == null)
                    {
                        // Thrown only to reach the shared catch below, which turns it into a false
                        // result.
                        throw new ArgumentException("Invalid action!", "action");
                    }
                }

                if (arguments["id"] != null)
                {
                    // Int32.Parse throws for text such as 12a or for a value beyond the int range
                    // such as 3000000000; the bare catch turns that into false. The same holds for
                    // limit and start.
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

                _fields = new Dictionary<int, string>();
                // Only field1 through field10 are read, so an argument such as field11 is ignored;
                // the numbers become dictionary keys that are later sent as field IDs.
                for (int i = 1; i <= 10; i++)
                {
                    if (arguments["field" + i] != null)
                    {
                        _fields.Add(i, arguments["field" + i]);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks a wording from the HTTP status in ErrorCode; every case prints the message and
        /// code in the same bracketed form, and unlisted codes fall through to the generic Error
        /// line.
        /// </summary>
        private static void PrintError(ApiException e)
        {
            switch (e.ErrorCode)
            { 
                // A 204 No Content status is reported as not found.
                case (int)HttpStatusCode.NoContent:
                    Console.WriteLine("Item not found [{0}, error code {1}].", e.Message, e.ErrorCode);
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
        /// Writes one semicolon-separated row with a semicolon after every cell; the user-defined
        /// columns follow the order of _userDefinedFields, not the order stored on the person.
        /// </summary>
        private static void PrintPerson(Person person, bool printHeader)
        {          
            if (printHeader)
            {
                /*Print headers.*/
                Console.Write("ID;First Name;Middle Name;Last Name;");
                foreach (UserDefinedField userDefinedField in _userDefinedFields)
                {
                    Console.Write("{0};", userDefinedField.name);
                }
                Console.WriteLine("");
            }

            /*Print values.*/
            Console.Write("{0};{1};{2};{3};", 
                          person.id, person.firstname, person.middlename, person.lastname);

            foreach (UserDefinedField userDefinedField in _userDefinedFields)
            {
                // Values are matched by field ID, so missing data gives an empty cell. With
                // definitions for IDs 1 and 2 and only Employee stored for ID 2, person 7 named
                // Ann Lee with no middle name prints 7;Ann;;Lee;;Employee;.
                CustomPersonData x = person.userDefinedFields.Find(y => y.id == userDefinedField.id);
                Console.Write("{0};", x == null ? "" : x.data);
            }
            Console.WriteLine("");
        }

        private static void GetPersons(int? limit, int? start, string firstName, string middleName, string lastName)           
        {
            try
            {
                List<Person> persons = _personApi.getPersons(limit, start,
                                                             firstName, middleName, lastName); 

                foreach (Person person in persons)
                {
                    // The header goes only with the first row, found by comparing each item with
                    // persons[0] by reference; an empty result prints nothing at all, not even the
                    // header.
                    PrintPerson(person, person == persons[0]);
                }
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
        }

        private static void GetPerson(int id)
        {
            try
            {
                Person person = _personApi.getPerson(id);

                // A single person is always printed with its header, since the row stands alone.
                PrintPerson(person, true);
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
        }

        /// <summary>
        /// Names omitted on the command line are sent as null, and each dictionary entry becomes a
        /// CustomPersonData whose id is the field number.
        /// </summary>
        private static void AddPerson(string firstName, string middleName, 
                                      string lastName, Dictionary<int, string> fields)
        {
            try
            {
                Person person = new Person();
                person.firstname = firstName;
                person.middlename = middleName;
                person.lastname = lastName;
                person.userDefinedFields = new List<CustomPersonData>();

                foreach (KeyValuePair<int, string> pair in fields)
                {                    
                    CustomPersonData field = new CustomPersonData();
                    field.id = pair.Key;
                    field.data = pair.Value;                    
                    person.userDefinedFields.Add(field);
                }

                // The ID returned by addPerson is stored on the local object only so that it can
                // be printed.
                person.id = _personApi.addPerson(person);                

                Console.WriteLine("Done.");
                Console.WriteLine("ID of the new person is {0}.", person.id);
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
        }

        /// <summary>
        /// Builds a full Person the same way as AddPerson and sends it with the -id value; the
        /// person's own id is set only after the call, so it is not part of what is sent.
        /// </summary>
        private static void ModifyPerson(int? id, string firstName, 
                                         string middleName, string lastName, 
                                         Dictionary<int, string> fields)
        {
            try
            {
                Person person = new Person();
                person.firstname = firstName;
                person.middlename = middleName;
                person.lastname = lastName;
                person.userDefinedFields = new List<CustomPersonData>();

                foreach (KeyValuePair<int, string> userDefinedField in fields)
                {
                    CustomPersonData field = new CustomPersonData();
                    field.id = userDefinedField.Key;
                    field.data = userDefinedField.Value;
                    person.userDefinedFields.Add(field);
                }

                _personApi.modifyPerson(id, person);
                person.id = id;             
                Console.WriteLine("Done.");
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
        }

        private static void DeletePerson(int? id)
        {
            try
            {
                // Passes the -id value as given, which is null when -id was omitted.
                _personApi.deletePerson(id);
                Console.WriteLine("Done.");
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
        }

        private static void UploadPicture(int? id, string file)
        {
            try
            {

                // The whole file is read into memory before it is sent as the picture body.
                byte[] content = File.ReadAllBytes(file);
                _personApi.uploadPersonPicture(id, content);

                Console.WriteLine("Done.");
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
            catch
            {
                // The ApiException handler above must come first; this bare catch then reports any
                // other failure, such as a missing file or a null path when -file was omitted,
                // with one generic message.
                Console.WriteLine("Unable to upload a picture.");
                return;
            }
        }

        private static void DownloadPicture(int? id, string file)
        {
            try
            {
                // The fetched bytes are written to the given path, and File.WriteAllBytes replaces
                // any file already there.
                byte[] content = _personApi.getPersonPicture(id);
                File.WriteAllBytes(file, content);

                Console.WriteLine("Done.");
            }
            catch (ApiException e)
            {
                PrintError(e);
                return;
            }
            catch
            {
                // Covers failures other than API errors, such as a missing folder or a refused
                // write.
                Console.WriteLine("Unable to download a picture.");
                return;
            }
        }
    }
}
