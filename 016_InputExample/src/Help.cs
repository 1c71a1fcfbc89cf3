/*
 * Holds the usage text that Program prints when help is requested, a required argument is missing
 * or a numeric argument fails to parse; there is no logic, only one static string.
 */
namespace InputExample
{
    /// <summary>
    /// Used only as a container for the help text, so it is never instantiated.
    /// </summary>
    class Help
    {
        /// <summary>
        /// A verbatim string, so the doubled quotes print as single quote marks and the line breaks
        /// appear exactly as written; the two call forms match Program's branch on whether an ID
        /// was given.
        /// </summary>
        public static string Description = @"NAME
  InputExample.exe - example application for using the input REST API and 
            TruPortalRestClient C# library.

DEFINITION
  (1) Get all inputs.
      InputExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]
      [-start=START]

  (2) Get an input based on a specific ID.
      InputExample.exe -path=PATH -username=USER -password=PASS -id=ID

  * Parameters in brackets [] are optional.

PARAMETERS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -id=ID    Internal value used as an identifier for the input. Used to get
            configuration of a single input.

  -start=START
            Internal value indicating the first ID of the objects.
  -limit=LIMIT
            A numerical value which defines the maximum number of returned
            objects.

EXAMPLES
  The REST API provides the following inputs methods:
    (a) GET /inputs
            Get all inputs.
    (b) GET /inputs/{id}
            Get an input by ID.

  To get all inputs (a), the user has to execute the application using the call
  defined in DEFINITION section (1). The parameters, ""limit"" and ""start"" are
  optional. Example:

    InputExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -limit=3 -start=10

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/inputs?limit=3&start=10 method, and log
    out from the panel. The expected result will be three inputs with an ID
    equal to or greater than 10.

  To get an input by ID (b), the user has to execute the application using the
  call defined in DEFINITION section (2). Example:

    InputExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -id=3

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/inputs/3 method, and log out from the
    panel. The expected result will be an input with an ID equal to 3.

  The application can return error codes related to the current step
  (authentication or method execution, ...). To see all available methods and
  return codes, refer to the TruPortal Interactive API Reference.

SEE ALSO
  TruPortal Interactive API Reference (/devices/inputs section).";
    }
}
