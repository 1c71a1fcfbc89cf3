/*
 * Holds the usage text that Main prints when argument parsing fails or help is requested. It
 * documents the two run modes: listing devices with optional limit and start, or fetching a single
 * device by id.
 */
namespace DeviceExample
{
    /// <summary>
    /// Holds only static text and is never instantiated.
    /// </summary>
    internal class Help
    {
        /// <summary>
        /// A verbatim string, so line breaks and indentation print exactly as written, and each
        /// doubled quote around limit and start prints as a single quote character. The usage
        /// examples give the path with an /api suffix, which ParseArguments then extends with a
        /// trailing slash.
        /// </summary>
        public static string Description = @"NAME
  DeviceExample.exe - example application for using the device REST API and 
            TruPortalRestClient C# library.

DEFINITION
  (1) Get all devices.
      DeviceExample.exe -path=PATH -username=USER -password=PASS [-limit=LIMIT]
      [-start=START]

  (2) Get a device based on a specific ID.
      DeviceExample.exe -path=PATH -username=USER -password=PASS -id=ID

  * Parameters in brackets [] are optional.

PARAMETERS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -id=ID    Internal value used as an identifier for the device. Used to get the
            configuration of a single device.

  -start=START
            Internal value indicating the first ID of the objects.

  -limit=LIMIT
            A numerical value which defines the maximum number of returned
            objects.

EXAMPLES
  The REST API provides the following devices methods:
    (a) GET /devices
            Get all devices.
    (b) GET /devices/{id}
            Get a device by ID.

  To get all devices (a), the user has to execute the application using the call
  in DEFINITION section (1). The parameters,  ""limit"" and ""start"" are optional.
  Example:

    DeviceExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -limit=3 -start=10

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices?limit=3&start=10 method, and log out from
    the panel. The expected result will be three devices with an ID equal to or
    greater than 10.

  To get a device by ID (b), the user has to execute the application using the
  call in DEFINITION section (2). Example:

    DeviceExample.exe -path=https://10.0.0.1/api -username=admin -password=demo
            -id=3

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /devices/3 method, and log out from the panel. The
    expected result will be a device with an ID equal to 3.

  The application can return error codes related to the current step
  (authentication or method execution, ...). To see all available methods and
  return codes, refer to the TruPortal Interactive API Reference.

SEE ALSO
  TruPortal Interactive API Reference (/devices section).";
    }
}
