/*
 * Result of Program.call: the HTTP status code, with the body held as a string or a byte array.
 */
using System;

namespace TruPortalRestCallMethod
{
    public class Response
    {
        public int code { get; set; }
        public Object obj { get; set; }

        public Response()
        {
        }
    }
}
