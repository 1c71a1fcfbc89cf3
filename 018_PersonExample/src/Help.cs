/*
 * Holds the usage text that Program.Main prints to the console when ParseArguments rejects the
 * command line, including when -help or -h is given or when -path, -username or -password is
 * missing. The text is one static string built by joining literals, and each line ends in an
 * explicit carriage return and line feed. It documents seven invocation forms whose selection
 * mirrors the dispatch in Main: an -action value picks add, modify, delete or upload. Without an
 * action, an -id alone fetches one person, an -id with -file downloads a picture, and no -id lists
 * persons with the optional filters.
 */
using System;
using System.Linq;

namespace PersonExample
{
    /// <summary>
    /// Holds no state besides the text. Main reads Help.Description directly without creating an
    /// instance and prints it with Console.WriteLine, which adds a line ending after the final
    /// line, since that line carries none of its own.
    /// </summary>
    class Help
    {
        /// <summary>
        /// The field is public, static and not readonly, so any code can replace the text before
        /// Main prints it. Parameter names written here must stay in step with the keys
        /// ParseArguments looks up, such as firstName and field1 through field10; the parser
        /// ignores any field number outside 1 to 10. The action words add, modify, delete and
        /// upload are the only values ParseArguments accepts, compared exactly, so Add or any other
        /// word makes it return false and this same text is printed instead.
        /// </summary>
        public static string Description = "NAME\r\n" +
                                           "  PersonExample.exe - example application for using the person REST API and \r\n" +
                                           "            TruPortalRestClient C# library.\r\n" +
                                           "\r\n" +
                                           "DEFINITION\r\n" +
                                           "  (1) Get all persons.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]\r\n" +
                                           "            [-start=START] [-firstName=FIRSTNAME] [-middleName=MIDDLENAME ]\r\n" +
                                           "            [-lastName=LASTNAME]\r\n" +
                                           "\r\n" +
                                           "  (2) Get a person by ID.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS -id=ID\r\n" +
                                           "\r\n" +
                                           "  (3) Add a new person.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS -action=add\r\n" +
                                           "            -firstName=FIRSTNAME -middleName=MIDDLENAME -lastName=LASTNAME\r\n" +
                                           "            [-field1...field10=FIELD]\r\n" +
                                           "\r\n" +
                                           "  (4) Modify an existing person.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS -action=modify\r\n" +
                                           "            -id=ID -firstName=FIRSTNAME -middleName=MIDDLENAME\r\n" +
                                           "            -lastName=LASTNAME [-field1...field10=FIELD]\r\n" +
                                           "\r\n" +
                                           "  (5) Delete a person by ID.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS -action=delete\r\n" +
                                           "            -id=ID\r\n" +
                                           "\r\n" +
                                           "  (6) Get the picture for a person.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS -id=ID\r\n" +
                                           "            -file=FILE\r\n" +
                                           "\r\n" +
                                           "  (7) Upload a picture for a person.\r\n" +
                                           "      PersonExample.exe -path=PATH -username=USER -password=PASS -action=upload\r\n" +
                                           "            -id=ID -file=FILE\r\n" +
                                           "\r\n" +
                                           "  * Parameters in brackets [] are optional.\r\n" +
                                           "\r\n" +
                                           "PARAMETERS\r\n" +
                                           "  -path=PATH\r\n" +
                                           "            API connection path (e.g. https://IPADDRESS).\r\n" +
                                           "\r\n" +
                                           "  -username=USERNAME\r\n" +
                                           "            User name for logging into the panel.\r\n" +
                                           "\r\n" +
                                           "  -password=PASSWORD\r\n" +
                                           "            Password for logging into the panel.\r\n" +
                                           "\r\n" +
                                           "  -action=add|modify|delete|upload\r\n" +
                                           "            Action type to be performed. Values can be add, modify, or delete a\r\n" +
                                           "            person, or upload a picture for a person).\r\n" +
                                           "\r\n" +
                                           "  -id=ID    Internal value used as an identifier for the person. Used to add, \r\n" +
                                           "            modify, delete, or get the configuration of a single person or\r\n" +
                                           "            get/update a picture for a person.\r\n" +
                                           "\r\n" +
                                           "  -start=START\r\n" +
                                           "            Internal value indicating the first ID of the objects.\r\n" +
                                           "\r\n" +
                                           "  -limit=LIMIT\r\n" +
                                           "            A numerical value which defines the maximum number of returned\r\n" +
                                           "            objects.\r\n" +
                                           "\r\n" +
                                           "  -firstName=FIRSTNAME\r\n" +
                                           "            First name.\r\n" +
                                           "\r\n" +
                                           "  -middleName=MIDDLENAME\r\n" +
                                           "            Middle name.\r\n" +
                                           "\r\n" +
                                           "  -lastName=LASTNAME\r\n" +
                                           "            Last name.\r\n" +
                                           "\r\n" +
                                           "  -field(N)=FIELD\r\n" +
                                           "            User defined field value (where N = 1 ... 10).\r\n" +
                                           "\r\n" +
                                           "  -file=FILE\r\n" +
                                           "            File path used to upload or download a picture.\r\n" +
                                           "\r\n" +
                                           "EXAMPLES\r\n" +
                                           "  The REST API provides the following persons methods:\r\n" +
                                           "    (a) GET /persons\r\n" +
                                           "            Get all persons.\r\n" +
                                           "    (b) GET /persons/{id}\r\n" +
                                           "            Get a person by ID.\r\n" +
                                           "    (c) POST /persons\r\n" +
                                           "            Add a new person.\r\n" +
                                           "    (d) PUT /persons/{id}\r\n" +
                                           "            Modify an existing person.\r\n" +
                                           "    (e) DELETE /persons/{id}\r\n" +
                                           "            Delete a person by ID.\r\n" +
                                           "    (f) GET /persons/{id}/picture\r\n" +
                                           "            Get the picture for a person.\r\n" +
                                           "    (g) PUT /persons/{id}/picture\r\n" +
                                           "            Upload a picture for a person.\r\n" +
                                           "\r\n" +
                                           "  To get all persons (a), the user has to execute the application using the call \r\n" +
                                           "  defined in DEFINITION section (1). The parameters, \"limit\", \"start\",\r\n" +
                                           "  \"firstName\", \"middleName\". and \"lastName\" are optional. Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -limit=3 -start=10\r\n" +
                                           "\r\n" +
                                           "    This first example will connect to a panel (10.0.0.1), log in using\r\n" +
                                           "    admin/demo credentials, call THE GET /persons?limit=3&start=10 method, and\r\n" +
                                           "    log out from the panel. The expected result will be up to three persons with\r\n" +
                                           "    an ID equal to or greater than 10.\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -limit=3 -lastName=Smith\r\n" +
                                           "\r\n" +
                                           "    This second example will connect to a panel (10.0.0.1), log in using\r\n" +
                                           "    admin/demo credentials, call the GET /persons?limit=3&lastName=Smith method,\r\n" +
                                           "    and log out from the panel. The expected result will be up to three persons\r\n" +
                                           "    with \"Smith\" as a last name.\r\n" +
                                           "\r\n" +
                                           "  To get a person by ID (b), the user has to execute the application using the \r\n" +
                                           "  call defined in DEFINITION section (2). Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -id=3\r\n" +
                                           "\r\n" +
                                           "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                                           "    credentials, call the GET /persons/3 method, and log out from the panel. The\r\n" +
                                           "    expected result will be a person with an ID equal to 3.\r\n" +
                                           "\r\n" +
                                           "  To add a new person (c), the user has to execute the application using the \r\n" +
                                           "  call defined in DEFINITION section (3). Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -action=add -firstName=John -middleName=William -lastName=Smith\r\n" +
                                           "            -field2=Employee\r\n" +
                                           "\r\n" +
                                           "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                                           "    credentials, call the POST /persons/3 method, and log out from the panel.\r\n" +
                                           "    The expected result will be the ID of the newly created person.\r\n" +
                                           "\r\n" +
                                           "  To modify a person (d), the user has to execute the application using the call\r\n" +
                                           "  defined in DEFINITION section (4). Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -action=modify -id=10 -firstName=William -middleName=John\r\n" +
                                           "            -lastName=Smith -field1=03.03.1985 -field3=Florida\r\n" +
                                           "\r\n" +
                                           "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                                           "    credentials, call the PUT /persons/3 method, and log out from the panel.\r\n" +
                                           "    Verify that the person was properly modified manually by calling (1) or (2).\r\n" +
                                           "\r\n" +
                                           "  To delete a person by ID (e), the user has to execute the application using\r\n" +
                                           "  the call defined in DEFINITION section (5). Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -action=delete -id=10\r\n" +
                                           "\r\n" +
                                           "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                                           "    credentials, call the DELETE /persons/3 method, and log out from the panel.\r\n" +
                                           "    Verify that the person was properly deleted with a manual check by calling\r\n" +
                                           "    (1) or (2).\r\n" +
                                           "\r\n" +
                                           "  To get the picture for a person (f), the user has to execute the application\r\n" +
                                           "  using the call defined in DEFINITION section (6). Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -id=10 -file=picture.jpg\r\n" +
                                           "\r\n" +
                                           "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                                           "    credentials, call the GET /persons/3/picture method, save a picture to\r\n" +
                                           "    picture.jpg file, and log out from the panel.\r\n" +
                                           "\r\n" +
                                           "  To upload a picture for a person (g), the user has to execute the application\r\n" +
                                           "  using the call defined in DEFINITION section (7). Example:\r\n" +
                                           "\r\n" +
                                           "    PersonExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
                                           "            -action=upload -id=10 -file=picture.jpg\r\n" +
                                           "\r\n" +
                                           "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
                                           "    credentials, call the PUT /persons/3/picture method, and log out from the\r\n" +
                                           "    panel. Verify that the picture was properly uploaded by calling (6).\r\n" +
                                           "\r\n" +
                                           "  The application can return error codes related to the current step\r\n" +
                                           "  (authentication or method execution, ...). To see all available methods and\r\n" +
                                           "  return codes, refer to the TruPortal Interactive API Reference.\r\n" +
                                           "\r\n" +
                                           "SEE ALSO\r\n" +
                                           "  TruPortal Interactive API Reference (/persons section).";
    }
}
