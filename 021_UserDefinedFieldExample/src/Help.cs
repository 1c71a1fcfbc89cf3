/*
 * Holds the usage text that the program prints when its arguments are missing, invalid or ask for
 * help. The text lists the two supported query forms, the accepted options and sample calls with
 * the REST request each one produces.
 */
namespace UserDefinedFieldExample
{
   /// <summary>
   /// Has no state of its own. Callers read only the static Description field, so an instance
   /// serves no purpose in the shown code.
   /// </summary>
   class Help
   {
      public Help()
      { }

      /// <summary>
      /// This is a verbatim string, so line breaks and indentation print exactly as written, and
      /// each doubled quote pair prints as one quote mark. The option names match the keys
      /// ParseArguments reads. path, username and password are required, while id, limit and start
      /// must parse as integers, or this help is shown again.
      /// </summary>
      public static string Description =
      @"NAME
  UserDefinedFieldExample.exe - example application for using the user-defined
            field REST API and TruPortalRestClient C# library.

DEFINITION
  (1) Get all user-defined fields.
      UserDefinedFieldExample.exe -path=PATH -username=USER -password=PASS
            [-limit=LIMIT] [-start=START]

  (2) Get a user-defined field based on a specific ID.
      UserDefinedFieldExample.exe -path=PATH -username=USER -password=PASS
            -id=ID

  * Parameters in brackets [] are optional.

OPTIONS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -id=ID    Internal value used as an identifier for the input. Used to get
            configuration of a single user-defined field.

  -start=START
            Internal value indicating the first ID of the objects.

  -limit=LIMIT
            A numerical value which defines the maximum number of returned
            objects.

EXAMPLES
  The REST API provides the following user defined field methods:
    (a) GET /userDefinedFields
            Get all user-defined fields.
    (b) GET /userDefinedFields/{id}
            Get a user-defined field by ID.

  To get all user-defined fields (a), the user has to execute the application
  using the call defined in DEFINITION section (1). The parameters, ""limit"" and
  ""start"" are optional. Example:

    UserDefinedFieldExample.exe -path=https://10.0.0.1/api -username=admin 
            -password=demo -limit=3 -start=10

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /userDefinedFields?limit=3&start=10 method, and
    log out from the panel. The expected result will be up to three user-defined
    fields with an ID equal to or greater than 10.

  To get a user-defined field by ID (b), the user has to execute the application
  using the call defined in DEFINITION section (2). Example:

    UserDefinedFieldExample.exe -path=https://10.0.0.1/api -username=admin
            -password=demo -id=3

    This example will connect to a panel (10.0.0.1), log in using admin/demo
    credentials, call the GET /userDefinedFields/3 method, and log out from the
    panel. The expected result will be a user-defined field with an ID equal to
    3.

  The application can return error codes related to the current step
  (authentication or method execution, ...). To see all available methods and
  return codes, refer to the TruPortal Interactive API Reference.

SEE ALSO
  TruPortal Interactive API Reference (/userDefinedFields section).";

   }
}
