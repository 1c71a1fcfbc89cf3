/*
 * Holds the usage text that Program.Main prints to standard output when argument parsing fails or
 * -help or -h is given. The text lists the call forms and the options Program reads: -url,
 * -method, -session, -credentials, -binaryRequest, -binaryResponse, -requestFile and -requestName.
 * It also explains that the status code goes to standard error and the body to standard output, so
 * the body can be redirected into a file.
 */
using System.Linq;

namespace TruPortalRestCallMethod
{
    /// <summary>
    /// Only the static Description is used, and Program never creates an instance.
    /// </summary>
    class Help
    {
        /// <summary>
        /// An empty constructor: all of the content is static, so an instance adds nothing.
        /// </summary>
        public Help() { }

        /// <summary>
        /// A verbatim string keeps line breaks and indentation exactly as typed, and each doubled
        /// quotation mark prints as a single one. The option names here must match the keys that
        /// ParseArguments looks up, or the help will describe options the program ignores. The
        /// program itself never reads this text; it only prints it. The -help and -h switches,
        /// which also show this text, are not listed in it.
        /// </summary>
        public static string Description = @"NAME
  TruPortalRestCallMethod.exe - application for REST API raw calls.

SYNOPSIS
  (1) Call method without request data and get string response
      TruPortalRestCallMethod.exe -url=URL -method=METHOD -session=SESSION

  (2) Call method without request data and get binary response
      TruPortalRestCallMethod.exe -url=URL -method=METHOD -session=SESSION
            -binaryResponse=true

  (3) Call method with string request data and get string response
      TruPortalRestCallMethod.exe -url=URL -method=METHOD -session=SESSION
            -requestFile=FILE

  (4) Call method with string request data and get binary response
      TruPortalRestCallMethod.exe -url=URL -method=METHOD -session=SESSION
            -requestFile=FILE -binaryResponse=true

  (5) Call method with binary request data and get string response
      TruPortalRestCallMethod.exe -url=URL -method=METHOD -session=SESSION
            -requestFile=FILE -binaryRequest=true -requestName=NAME
  
  (6) Call method with binary request data and get string response
      TruPortalRestCallMethod.exe -url=URL -method=METHOD -session=SESSION
            -requestFile=FILE -binaryRequest=true -requestName=NAME
            -binaryResponse=true
  (7) Call method with automatic log in and log out
      TruPortalRestCallMethod.exe -url=URL -method=METHOD
            -credentials=USERNAME:PASSWORD ...

OPTIONS
  -url=URL  URL path (e.g. http://HOST:PORT/method/2/param).

  -method=METHOD
            Method type e.g. GET, POST, PUT, DELETE.

  -session=SESSION
            Session key.

  -credentials=USERNAME:PASSWORD 
            Automatic log in and log out using provided credentials.

  -binaryRequest=true|false
            Call method and send binary data.

  -binaryResponse=true|false
            Call method and receive binary data.

  -requestFile=FILE
            Send request data from FILE.

  -requestName=NAME
            Send request data as file (with name NAME) attached.

EXAMPLES
  The application returns response code in STDERR (standard error). Response
  body is returned in STDOUT (standard output). It is possible to save both 
  response body in a differend files. The user has to use windows redirectons:
  e.g. TruPortalRestCallMethod.exe 1> picture.jpg (redirecting the response to
  picture.jpg file).

  1. Log in into a panel:
    TruPortalRestCallMethod.exe -url=http://10.0.0.1/api/auth/login
            -method=POST -requestFile=auth-credential.txt

    The auth-credential.txt must contain JSON formatted data with username and 
    password fields (see GET /auth/login method in the TruPortal REST API Web
    Client).

  2. Get JSON data (persons):
    TruPortalRestCallMethod.exe -url=http://10.0.0.1/api/persons?limit=10
            -method=GET

    The response will be JSON formatted data of 10 persons.

  3. Get binary data (picture):
    TruPortalRestCallMethod.exe -url=http://10.0.0.1/api/persons/1/pricture
            -method=GET -binaryResponse=true

    The response will be binnary data (picture) of person with ID equals 1.

  4. Send binary data (picture):
    TruPortalRestCallMethod.exe -url=http://10.0.0.1/api/persons/1/pricture
            -method=PUT -binaryRequest=true -requestFile=picture.jpg
            -requestName=picture

  5. Call method with automatic log in and log out:
    TruPortalRestCallMethod.exe -url=http://10.0.0.1/api/accessLevels
            -method=GET -credentials=""admin:demo""

SEE ALSO
  TruPortal REST API Web Client,
  TruPortal API User's Guide

AUTHORS
  Example Systems Corp. (Copyright 2014)";
    }

}
