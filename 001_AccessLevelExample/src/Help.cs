/*
 * Holds the usage text that Main prints to the console when ParseArguments rejects the arguments,
 * so this text has to stay in step with the options that ParseArguments reads.
 */
namespace AccessLevelExample
{
    /// <summary>
    /// Has no behaviour of its own; its only member is read by Main when ParseArguments returns
    /// false.
    /// </summary>
    class Help
    {
        /// <summary>
        /// The text is built from joined literals, with explicit \r\n breaks and leading spaces for
        /// indentation, so it prints exactly as laid out. It describes two modes: listing all
        /// access levels, with optional -limit and -start, or fetching one access level with -id.
        /// In both modes -path, -username and -password are required. Its first example shows
        /// -limit=3 -start=10 becoming the query string limit=3&amp;start=10 on GET /accessLevels.
        /// </summary>
        public static string Description = 
            "NAME\r\n  AccessLevelExample.exe - example application for using" +
            " the access level REST\r\n            API and TruPortalRestClient" +
            " C# library.\r\n\r\nDEFINITION\r\n  (1) Get all access levels.\r\n" +
            "      AccessLevelExample.exe -path=PATH -username=USER " +
            "-password=PASS\r\n            [-limit=LIMIT] [-start=START]\r\n" +
            "\r\n  (2) Get an access level based on a specific ID.\r\n      " +
            "AccessLevelExample.exe -path=PATH -username=USER -password=PASS " +
            "-id=ID\r\n\r\n  * Parameters in brackets [] are optional.\r\n\r\n" +
            "PARAMETERS\r\n  -path=PATH\r\n            API connection path" +
            " (e.g. https://IPADDRESS).\r\n\r\n  -username=USERNAME\r\n   " +
            "         User name for logging into the panel.\r\n\r\n " +
            " -password=PASSWORD\r\n            Password for logging into" +
            " the panel.\r\n\r\n  -id=ID    Internal value used as an identifier" +
            " for the action trigger. Used to\r\n            get the configuration" +
            " of a single access level.\r\n\r\n  -start=START\r\n            " +
            "Internal value indicating the first ID of the objects.\r\n\r\n" +
            "  -limit=LIMIT\r\n            A numerical value which defines the" +
            " maximum number of returned\r\n            objects.\r\n\r\n" +
            "EXAMPLES\r\n  The REST API provides the following access level methods:\r\n" +
            "    (a) GET /accessLevels\r\n            Get all access levels.\r\n" +
            "    (b) GET /accessLevels/{id}\r\n            Get an access level" +
            " by ID.\r\n\r\n  To get all access levels (a), the user has to" +
            " execute the application using\r\n  the call defined in DEFINITION" +
            " section (1). The parameters, \"limit\" and\r\n  \"start\" are optional." +
            " Example:\r\n\r\n    AccessLevelExample.exe -path=https://10.0.0.1/api" +
            " -username=admin \r\n            -password=demo -limit=3 -start=10\r\n\r\n" +
            "    This example will connect to a panel (10.0.0.1), log in using" +
            " admin/demo\r\n    credentials, call the GET /accessLevels?limit=3&start=10" +
            " method, and log out\r\n    from the panel. The expected result will be" +
            " up to three access levels with\r\n    ID equal to or greater than 10.\r\n" +
            "\r\n  To get an access level by ID (b), the user has to execute the" +
            " application\r\n  using the call defined in DEFINITION section (2)." +
            " Example:\r\n\r\n    AccessLevelExample.exe -path=https://10.0.0.1/api" +
            " -username=admin\r\n            -password=demo -id=3\r\n\r\n" +
            "    This example will connect to a panel (10.0.0.1), log in using" +
            " admin/demo\r\n    credentials, call the GET /accessLevels/3 method," +
            " and log out from the\r\n    panel. The expected result will be an" +
            " access level with an ID equal to 3.\r\n\r\n  The application can" +
            " return error codes related to the current step\r\n  (authentication" +
            " or method execution, ...). To see all available methods and\r\n" +
            "  return codes, refer to the TruPortal Interactive API Reference.\r\n" +
            "\r\nSEE ALSO\r\n  TruPortal Interactive API Reference (/accessLevels" +
            " section).";
    }
}
