/*
 * Holds the usage text that the program prints when its arguments are missing, malformed or ask
 * for help. No logic runs here, so the only contract is the content of one static string that the
 * entry point writes to the console as-is.
 */
using System.Linq;

using Swagger.Client.Api;
using Swagger.Client.Model;
using Swagger.Client.Common;

namespace ReaderExample
{
    /// <summary>
    /// Carries no state beyond the text below and is never instantiated; callers only read its
    /// static field.
    /// </summary>
    class Help
    {
        /// <summary>
        /// This is a verbatim literal, so line breaks and spacing print exactly as typed, and each
        /// doubled quote prints as a single quote. Every line between the opening and closing quote
        /// is written out, including the rows of digits. The field is public and not read-only, so
        /// any code can replace the text before it is printed. Keep the parameter names listed here
        /// in step with the names ParseArguments reads.
        /// </summary>
        public static string Description = @"NAME
  ReaderExample.exe - example application for using the reader REST API and 
            TruPortalRestClient C# library.

DEFINITION
  (1) Get all readers.
      ReaderExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]
            [-start=START]

  (2) Get a reader based on a specific ID.
      ReaderExample.exe -path=PATH -username=USER -password=PASS -id=ID

  * Parameters in brackets [] are optional.

PARAMETERS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -id=ID    Internal value used as an identifier for the reader. Used to get the
            configuration of a single reader.

  -start=START
            Internal value indicating the first ID of the objects.

  -limit=LIMIT
            A numerical value which defines the maximum number of returned
            objects.

EXAMPLES
  The REST API provides the following readers methods:
    (a) GET /readers
            Get all readers.
    (b) GET /readers/{id}
            Get a reader by ID.
01234567890123456789012345678901234567890123456789012345678901234567890123456789
  To get all readers (a), the user has to execute the application using the call
  defined in DEFINITION section (1). The parameters, ""limit"" and ""start"" are
  optional. Example:

    ReaderExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -limit=3 -start=10

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/readers?limit=3&start=10 method, and log
    out from the panel. The expected result will be up to three readers with ID
    equal to or greater than 10.

  To get a reader by ID (b), the user has to execute the application using the
  call defined in DEFINITION section (2). Example:

    ReaderExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -id=3

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/readers/3 method, and log out from the
    panel. The expected result will be a reader with an ID equal to 3.
01234567890123456789012345678901234567890123456789012345678901234567890123456789
  The application can return error codes related to the current step
  (authentication or method execution, ...). To see all available methods and
  return codes, refer to the TruPortal Interactive API Reference.

SEE ALSO
  TruPortal Interactive API Reference (/devices/readers section).";
    }
}
