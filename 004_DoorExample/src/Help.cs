/*
 * Holds the usage text for the door example tool as one static string. Program prints it instead
 * of connecting whenever argument parsing fails or help is asked for; nothing in this class runs
 * on its own.
 */
namespace DoorExample {
    /// <summary>
    /// Only a static field is declared here, and Main reads it directly as Help.Description.
    /// </summary>
    class Help {
        /// <summary>
        /// As a verbatim @ string, its line breaks and indentation print exactly as written, and
        /// each doubled quote, as around limit and start, prints as one quote character. The three
        /// DEFINITION forms match the three branches in Main: no id lists doors, an id alone
        /// fetches one door, and an id plus a state changes that door's state. Main prints this
        /// text when -help or -h is present, when path, username or password is missing, or when a
        /// numeric or state option fails to parse.
        /// </summary>
        public static string Description = @"NAME
  DoorExample.exe - example application for using the door REST API and 
            TruPortalRestClient C# library.

DEFINITION
  (1) Get all doors.
      DoorExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]
            [-start=START]

  (2) Get a door based on a specific ID.
      DoorExample.exe -path=PATH -username=USER -password=PASS -id=ID

  (3) Modify a door state
      DoorExample.exe -path=PATH -username=USER -password=PASS -id=ID
            -state=STATE [-personId=PERSONID] [-cardNumber=CARDNUMBER]

  * Parameters in brackets [] are optional.

PARAMETERS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -id=ID    Internal value used as an identifier for the door. Used to get
            configuration of a single door or to set door state.

  -start=START
            Internal value indicating the first ID of the objects.

  -limit=LIMIT
            A numerical value which defines the maximum number of returned
            objects.

  -state=STATE
            Set the door state. Available values are grant-access.

  -personID=PERSONID
            Internal value used as an identifier for the person to whom the
            credential is assigned.

  -cardNumber=CARDNUMBER
            Credential/card number. Used to grant access for a specified
            credential.

EXAMPLES
  The REST API provides the following doors methods:
    (a) GET /doors
            Get all doors.
    (b) GET /doors/{id}
            Get a door by ID.
    (c) POST /doors/{id}/state
            Modify a door state.-

  To get all doors (a), the user has to execute the application using the call
  defined in DEFINITION section (1). The parameters, ""limit"" and ""start"" are
  optional. Example:

    DoorExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -limit=3 -start=10

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/doors?limit=3&start=10 method, and log
    out from the panel. The expected result will be three doors with an ID equal
    to or greater than 10.

  To get a door by ID (b), the user has to execute the application using the
  call defined in DEFINITION section (2). Example:

    DoorExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -id=3

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/doors/3 method, and log out from the
    panel. The expected result will be a door with an ID equal to 3.

  To modify a door state (c), the user has to execute the application using the
  call defined in DEFINITION section (3). Example:

    DoorExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -id=3 -state=grant-access -personId=2

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the POST /devices/doors/3/state?state=active&personId=2
    method, and log out from the panel. To see the results, log into the panel
    and check events.

  The application can return error codes related to the current step
  (authentication or method execution, ...). To see all available methods and
  return codes, refer to the TruPortal Interactive API Reference.

SEE ALSO
  TruPortal Interactive API Reference (/devices/doors section).";
    }
}
