/*
 * Sends one raw HTTP request described by command-line options and prints the result.
 * ParseArguments must run first, since it fills the static fields that Main reads. Main may log in
 * to get a session key, then loads the request file as text or bytes and passes it to call. call
 * builds the WebRequest, using GetMultipartFormData for byte content and a JSON content type
 * otherwise. The status code goes to standard error and the body to standard output; a login is
 * followed by a logout, and errors are reported on standard error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TruPortalRestCallMethod
{
    class Program
    {
        /// <summary>
        /// Shared state set by ParseArguments; the login step in Main overwrites _session when
        /// -credentials is given.
        /// </summary>
        static string _url = "";
        static string _method = "";
        static string _session = null;
        static string _credentials = null;
        static bool _binaryRequest = false;
        static bool _binaryResponse = false;
        static string _requestFile = null;
        static string _requestName = null;

        static void Main(string[] args)
        {
            if (!ParseArguments(args))
            {
                Console.WriteLine(Help.Description);
                return;
            }

            try
            {
                Dictionary<string, object> formParams = new Dictionary<string, object>();
                string baseUrl = null;

                if (_credentials != null && _credentials.Length > 0)
                {
                    baseUrl = String.Join("/", _url.Split('/').Take(3)) + "/api";

                    // Only the first two pieces are used, so a password containing ':' is cut at
                    // that colon. Input with no colon makes arrCred[1] throw, and the general
                    // catch reports it.
                    String[] arrCred = _credentials.Split(':');
                    string authData = JsonConvert.SerializeObject(new LoginCredentials()
                    {
                        username = arrCred[0],
                        password = arrCred[1]
                    });
                    // The empty form dictionary makes call send the body as JSON, and the null
                    // session means the login request has no Authorization header.
                    Response rLogIn = call(baseUrl + "/auth/login", "POST", false, authData, null, new Dictionary<string, object>());
                    // The reply is read as text because binaryResponse was false; its sessionKey
                    // value replaces any -session argument.
                    SessionKey sessionKey = (SessionKey)JsonConvert.DeserializeObject((string)rLogIn.obj, typeof(SessionKey));
                    _session = sessionKey.sessionKey;
                }

                string requestBody = null;
                // Binary mode puts the file bytes into the form under _requestName, so call sends
                // a multipart body; a null _requestName makes Add throw. Without a file the value
                // stays null and goes out as an empty text part.
                if (_binaryRequest == true)
                {
                    byte[] requestData = null;
                    if (_requestFile != null && _requestFile.Length > 0)
                    {
                        requestData = File.ReadAllBytes(_requestFile);
                    }
                    formParams.Add(_requestName, requestData);
                }
                else
                {
                    if (_requestFile != null && _requestFile.Length > 0)
                    {
                        requestBody = File.ReadAllText(_requestFile);
                    }
                }

                Response r = call(_url, _method, _binaryResponse, requestBody, _session, formParams);
                Console.Error.WriteLine("Return code: {0}", r.code);
                if (_binaryResponse == true) 
                {
                    byte[] response = (byte[])r.obj;
                    Console.OpenStandardOutput().Write(response, 0, response.Length);
                }
                else 
                {
                    System.Console.Write((string)r.obj); 
                }
                
                
                // baseUrl is set only in credentials mode. This logout is reached only when the
                // main call succeeded, because any exception jumps to the catch blocks first.
                if (baseUrl != null && _session != null && _session.Length > 0)
                {
                    call(baseUrl + "/auth/logout", "POST", false, null, _session, new Dictionary<string, object>());
                }
            }
            catch (WebException e)
            {
                // GetResponse throws WebException for error statuses, and the response it carries
                // supplies the printed code. Failures with no response, such as a refused
                // connection, print only the message.
                HttpWebResponse r = e.Response as HttpWebResponse;
                if (r != null)
                {
                    Console.Error.WriteLine("Return code: {0}", (int)r.StatusCode);
                    r.Close();
                }
                
                Console.Error.WriteLine("Exception: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Exception: {0}.", e.Message);
            }
            catch
            {
                Console.Error.WriteLine("Unknown exception.");
            }
        }

        /// <summary>
        /// Returns false, so that Main shows help, when -help or -h is present, a binary flag is
        /// not a valid boolean, or -url or -method is missing. A null from the parser counts as an
        /// absent option.
        /// </summary>
        private static bool ParseArguments(string[] args)
        {
            ArgumentParser.Arguments parsedArgs = new ArgumentParser.Arguments(args);

            if (parsedArgs["help"] != null || parsedArgs["h"] != null)
            {
                return false;
            }

            _url = parsedArgs["url"];
            _method = parsedArgs["method"];
            _session = parsedArgs["session"];
            _credentials = parsedArgs["credentials"];
            _requestName = parsedArgs["requestName"];
            _requestFile = parsedArgs["requestFile"];

            try
            {
                // bool.Parse accepts only "true" or "false", in any letter case; anything else
                // throws and is turned into false below.
                if (parsedArgs["binaryRequest"] != null)
                {
                    _binaryRequest = bool.Parse( parsedArgs["binaryRequest"]);
                }
                if (parsedArgs["binaryResponse"] != null)
                {
                    _binaryResponse = bool.Parse( parsedArgs["binaryResponse"] );
                }
            }
            catch
            {
                return false;
            }

            if (_url == null || _method == null)
            {
                return false;
            }

            return true;
        }

        private static Response call(string url, string method, bool binaryResponse, string body, string session, Dictionary<string, object> formParams)
        {
            Response r = new Response();
            WebRequest request = WebRequest.Create(url);
            request.Method = method;

            byte[] multipartData = null;
            if (formParams.Count > 0)
            {
                // Ten dashes plus the GUID in "N" form (32 hex digits), which makes a clash with
                // the data unlikely.
                string formDataBoundary = String.Format("----------{0:N}", Guid.NewGuid());
                request.ContentType = "multipart/form-data; boundary=" + formDataBoundary;
                multipartData = GetMultipartFormData(formParams, formDataBoundary);
                request.ContentLength = multipartData.Length;
            }
            else 
            {
                request.ContentType = "application/json";
            }

            if (session != null && session.Length > 0)
            {
                // The session key is sent as the bare header value, with no scheme prefix.
                request.Headers.Add("Authorization", session);
            }

            // GET sends no body. POST, PUT and DELETE write the multipart bytes, if there are any,
            // and then the text body. Any other method throws, and Main reports it.
            switch (method)
            {
                case "GET":
                    break;
                case "POST":
                case "PUT":
                case "DELETE":
                {
                    using(Stream requestStream = request.GetRequestStream())
                    {
                        if (multipartData != null)
                        {
                            requestStream.Write(multipartData, 0, multipartData.Length);
                        }
                        // A null body writes nothing, so in multipart mode, where Main passes
                        // null, the stream holds only the form bytes that ContentLength counts.
                        // Disposing the writer also closes the request stream.
                        using (var writer = new StreamWriter(requestStream))
                        {
                            writer.Write(body);
                        }
                    }
                    break;
                }
                default:
                    throw new Exception("Unknown method `" + method + "`");
            }

            // Only statuses that GetResponse does not throw on reach this point, so r.code is a
            // success code.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            r.code = (int)response.StatusCode;
            if (binaryResponse == true)
            {
                using (MemoryStream responseStream = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(responseStream);
                    r.obj = responseStream.ToArray();
                    return r;
                }
            }
            else
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    r.obj = reader.ReadToEnd();
                    return r;
                }
            }
        }

        /// <summary>
        /// Each entry becomes a part opened by "--" and the boundary, parts are separated by CRLF,
        /// and "--boundary--" closes the body. A single byte entry "picture" yields a header naming
        /// it "picture" with type application/octet-stream, then a blank line, the bytes, CRLF,
        /// "--boundary--" and CRLF.
        /// </summary>
        private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            Stream formDataStream = new System.IO.MemoryStream();
            bool needsCLRF = false;

            foreach (var param in postParameters)
            {
                // Add a CRLF to allow multiple parameters to be added.
                // Skip it on the first parameter, add it to subsequent parameters.
                if (needsCLRF)
                    formDataStream.Write(Encoding.UTF8.GetBytes("\r\n"), 0, Encoding.UTF8.GetByteCount("\r\n"));

                needsCLRF = true;

                if (param.Value is byte[])
                {
                    string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n",
                        boundary,
                        param.Key,
                        "application/octet-stream");

                    formDataStream.Write(Encoding.UTF8.GetBytes(header), 0, Encoding.UTF8.GetByteCount(header));

                    // Write the file data directly to the Stream, rather than serializing it to a string.
                    formDataStream.Write(param.Value as byte[], 0, (param.Value as byte[]).Length);
                }
                else
                {
                    // Write the form values
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                        boundary,
                        param.Key,
                        param.Value);

                    formDataStream.Write(Encoding.UTF8.GetBytes(postData), 0, Encoding.UTF8.GetByteCount(postData));
                }
            }

            // Add the end of the request.  Start with a newline
            string footer = "\r\n--" + boundary + "--\r\n";
            formDataStream.Write(Encoding.UTF8.GetBytes(footer), 0, Encoding.UTF8.GetByteCount(footer));

            // Dump the Stream into a byte[]
            formDataStream.Position = 0;
            byte[] formData = new byte[formDataStream.Length];
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }

    }
}
