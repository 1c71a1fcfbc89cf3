// Stand-in of the panel's generated REST client library: what every Api class shares.
using System.Collections.Generic;
using Swagger.Client.Client;
using Swagger.Client.Common;

namespace Swagger.Client.Api
{
    public abstract class ApiBase
    {
        protected readonly string basePath;

        protected ApiBase(string basePath)
        {
            this.basePath = basePath;
        }

        public ApiInvoker getInvoker()
        {
            return ApiInvoker.GetInstance();
        }

        public string getBasePath()
        {
            return basePath;
        }

        /// <summary>A required parameter missing: the call is refused with 400 before anything is sent.</summary>
        protected static void Require(object value, string name, string operation)
        {
            if (value == null)
                throw new ApiException(400, "Missing required parameter '" + name + "' when calling " + operation);
        }

        /// <summary>Query parameters from name/value pairs; null values are left out.</summary>
        protected static Dictionary<string, string> Query(params object[] nameValues)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                object value = nameValues[i + 1];
                if (value != null)
                    query[(string)nameValues[i]] = value is bool ? value.ToString().ToLowerInvariant() : value.ToString();
            }
            return query;
        }

        protected string Call(string method, string path, Dictionary<string, string> query = null, object body = null)
        {
            return (string)getInvoker().invokeAPI(basePath, path, method, query ?? new Dictionary<string, string>(), body,
                new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        protected T Get<T>(string path, Dictionary<string, string> query = null)
        {
            return ApiInvoker.deserialize<T>(Call("GET", path, query));
        }

        protected int? Post(string path, object body)
        {
            return ApiInvoker.deserialize<int?>(Call("POST", path, null, body));
        }
    }
}
