/*
 * Holds the usage text that Program.Main prints before it exits when ParseArguments rejects the
 * command line. That happens when -help or -h is given, when -path, -username or -password is
 * missing, or when a numeric or boolean value fails to parse. The text describes the three modes
 * that Main picks between by which optional arguments are present. The parameter names it lists
 * are the keys ParseArguments reads, so adding or renaming an argument means changing both places.
 */
using System.Linq;

namespace OutputExample
{
    /// <summary>
    /// A static holder with no instance members; nothing creates it, and Main reads only its
    /// Description field.
    /// </summary>
    class Help
    {
        /// <summary>
        /// Built once by joining literals that each end in \r\n, so the text carries Windows line
        /// breaks and keeps its column layout when Console.WriteLine prints it whole, adding one
        /// more line break after the last line. The field is public and not readonly, so any
        /// assignment to it changes what Main prints. DEFINITION (1) to (3) match Main's dispatch:
        /// without -id the list is fetched, with -id alone a single output, and with -id plus
        /// -activate the state is set. -limit and -start only take effect in the first case, and
        /// -activate without -id is ignored.
        /// </summary>
        public static string Description =
        "NAME\r\n" +
        "  OutputExample.exe - example application for using the output REST API and \r\n" +
        "            TruPortalRestClient C# library.\r\n" +
        "\r\n" +
        "DEFINITION\r\n" +
        "  (1) Get all outputs.\r\n" +
        "      OutputExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]\r\n" +
        "            [-start=START]\r\n" +
        "\r\n" +
        "  (2) Get an output based on a specific ID.\r\n" +
        "      OutputExample.exe -path=PATH -username=USER -password=PASS -id=ID\r\n" +
        "\r\n" +
        "  (3) Modify an output state.\r\n" +
        "      OutputExample.exe -path=PATH -username=USER -password=PASS -id=ID\r\n" +
        "            -activate=true|false\r\n" +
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
        "  -id=ID    Internal value used as an identifier for the output. Used to get\r\n" +
        "            configuration of a single output or to set output state.\r\n" +
        "\r\n" +
        "  -start=START\r\n" +
        "            Internal value indicating the first ID of the objects.\r\n" +
        "\r\n" +
        "  -limit=LIMIT\r\n" +
        "            A numerical value which defines the maximum number of returned\r\n" +
        "            objects.\r\n" +
        "\r\n" +
        "  -activate=true|false\r\n" +
        "            Values can be true or false. Set output state: active if equal to\r\n" +
        "            true; inactive if equal to false.\r\n" +
        "\r\n" +
        "EXAMPLES\r\n" +
        "  The REST API provides the following outputs methods:\r\n" +
        "    (a) GET /outputs\r\n" +
        "            Get all outputs.\r\n" +
        "    (b) GET /outputs/{id}\r\n" +
        "            Get an output by ID.\r\n" +
        "    (c) POST /outputs/{id}/state\r\n" +
        "            Modify an output state.\r\n" +
        "\r\n" +
        "  To get all outputs (a), the user has to execute the application using the call\r\n" +
        "  defined in DEFINITION section (1). The parameters, \"limit\" and \"start\" are\r\n" +
        "  optional. Example:\r\n" +
        "\r\n" +
        "    OutputExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
        "            -limit=3 -start=10\r\n" +
        "\r\n" +
        "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
        "    credentials, call the GET /devices/outputs?limit=3&start=10 method, and log\r\n" +
        "    out from the panel. The expected result will be three outputs with an ID\r\n" +
        "    equal to or greater than 10.\r\n" +
        "\r\n" +
        "  To get an output by ID (b), the user has to execute the application using the\r\n" +
        "  call defined in DEFINITION section (2). Example:\r\n" +
        "\r\n" +
        "    OutputExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
        "            -id=3\r\n" +
        "\r\n" +
        "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
        "    credentials, call the GET /devices/outputs/3 method, and log out from the\r\n" +
        "    panel. The expected result will be an output with an ID equal to 3.\r\n" +
        "\r\n" +
        "  To modify an output state (c), the user has to execute the application using\r\n" +
        "  the call defined in DEFINITION section (3). Example:\r\n" +
        "\r\n" +
        "    OutputExample.exe -path=https://10.0.0.1/api -username=admin -password=demo\r\n" +
        "            -id=3 -activate=true\r\n" +
        "\r\n" +
        "    This example will connect to a panel (10.0.0.1), log in using admin/demo\r\n" +
        "    credentials, call the POST /devices/outputs/3/state?state=active method and\r\n" +
        "    log out from the panel. To see the results, log into the panel and check\r\n" +
        "    events (an event should appear: 10240 for activation, 11264 for\r\n" +
        "    deactivation).\r\n" +
        "\r\n" +
        "  The application can return error codes related to the current step\r\n" +
        "  (authentication or method execution, ...). To see all available methods and\r\n" +
        "  return codes, refer to the TruPortal Interactive API Reference.\r\n" +
        "\r\n" +
        "SEE ALSO\r\n" +
        "  TruPortal Interactive API Reference (/devices/outputs section).";
    }
}
