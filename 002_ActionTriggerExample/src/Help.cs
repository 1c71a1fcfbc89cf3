/*
 * Holds the usage text that Program prints to the console when argument parsing fails or when help
 * is requested. The text describes the three run modes, each command-line option and sample
 * invocations, along with the REST request each invocation produces.
 */
using System.Linq;

namespace ActionTriggerExample
{
    /// <summary>
    /// Static holder that is never instantiated; Program.Main reads its single member only when
    /// ParseArguments returns false.
    /// </summary>
    class Help
    {
        /// <summary>
        /// A verbatim string, so line breaks and indentation print exactly as laid out, and each
        /// doubled quote prints as one quote character. The modes it states match Program.Main.
        /// With no id, the list is fetched, and limit and start pass through as query parameters.
        /// An id alone fetches one trigger. An id plus activate posts an execute request whose
        /// action is activation for true and deactivation for false. The sample path ends in /api,
        /// and ParseArguments appends the trailing slash before the API clients are built.
        /// </summary>
        public static string Description =
@"NAME
  ActionTriggerExample.exe - example application for using the action trigger
            REST API and TruPortalRestClient C# library.

DEFINITION
  (1) Get all action triggers (enabled).
      ActionTriggerExample.exe -path=PATH -username=USER -password=PASS
            [-limit=LIMIT] [-start=START]

  (2) Get an action trigger based on a specific ID.
      ActionTriggerExample.exe -path=PATH -username=USER -password=PASS -id=ID

  (3) Execute an action trigger action.
      ActionTriggerExample.exe -path=PATH -username=USER -password=PASS -id=ID
            -activate=true|false

  * Parameters in brackets [] are optional.

PARAMETERS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -id=ID    Internal value used as an identifier for the action trigger. Used to
            get the configuration of a single action trigger or to execute an
            action.

  -start=START
            Internal value indicating the first ID of the objects.

  -limit=LIMIT
            A numerical value which defines the maximum number of returned
            objects.

  -activate=true|false
            Values can be true or false. Execute an action trigger action:
            activation if equal to true; deactivation if equal to false.

EXAMPLES
  The REST API provides the following action triggers methods:
    (a) GET /actionTriggers
            Get all action triggers.
    (b) GET /actionTriggers/{id}
            Get an action trigger by id.
    (c) POST /actionTriggers/{id}/execute
            Execute an action trigger action.

  To get all action triggers (a), the user has to execute the application using
  the call defined in DEFINITION section (1). The parameters, ""limit"" and
  ""start"" are optional. Example:

    ActionTriggerExample.exe -path=https://10.0.0.1/api -username=admin
                             -password=demo -limit=3 -start=10

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /actionTriggers?limit=3&start=10 method, and log
    out from the panel. The expected result will be up to three action triggers
    with an ID equal to or greater than 10.

  To get an action trigger by ID (b), the user has to execute the application
  using the call defined in DEFINITION section (2). Example:

    ActionTriggerExample.exe -path=https://10.0.0.1/api -username=admin
                             -password=demo -id=3

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /actionTriggers/3 method, and log out from the
    panel. The expected result will be an action trigger with an ID equal to 3.

  To execute an action trigger action (c), the user has to execute the
  application using the call defined in DEFINITION section (3). Example:

    ActionTriggerExample.exe -path=https://10.0.0.1/api -username=admin
                             -password=demo -id=3 -activate=true

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the POST /actionTriggers/3/execute?action=activation
    method, and log out from the panel. To see the results, log into the panel
    and check events (two events should appear: for activation 14661 with
    person, and 4172; for deactivation 14662 with person, and 4173).

  The application can return error codes related to the current step
  (authentication or method execution, ...). To see all available methods and
  return codes, refer to the TruPortal Interactive API Reference.

SEE ALSO
  TruPortal Interactive API Reference (/actionTriggers).";
    }
}
