// Stand-in of the panel's generated REST client library: the error a call raises for any HTTP status but 200.
using System;

namespace Swagger.Client.Common
{
    public class ApiException : Exception
    {
        /// <summary>The HTTP status of the answer (204 is the panel's "not found").</summary>
        public int ErrorCode { get; set; }

        public ApiException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
