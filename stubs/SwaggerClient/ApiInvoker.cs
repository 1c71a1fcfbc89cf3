// Stand-in of the panel's generated REST client library: the one HTTP+JSON invoker of the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Swagger.Client.Common;

namespace Swagger.Client.Client
{
    public class ApiInvoker
    {
        private static readonly ApiInvoker _instance = new ApiInvoker();

        private readonly Dictionary<string, string> defaultHeaderMap = new Dictionary<string, string>();

        /// <summary>Every Api of the process shares this invoker, so a default header goes with all requests.</summary>
        public static ApiInvoker GetInstance()
        {
            return _instance;
        }

        public void addDefaultHeader(string key, string value)
        {
            lock (defaultHeaderMap)
            {
                defaultHeaderMap[key] = value;
            }
        }

        public static string serialize(object obj)
        {
            return obj == null ? null : JsonConvert.SerializeObject(obj);
        }

        public static T deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>Sends the request and returns the answer's text; any status but 200 raises ApiException.</summary>
        public object invokeAPI(string host, string path, string method, Dictionary<string, string> queryParams, object body,
            Dictionary<string, string> headerParams, Dictionary<string, object> formParams)
        {
            return Encoding.UTF8.GetString(invoke(host, path, method, queryParams, body, headerParams, formParams));
        }

        /// <summary>As invokeAPI, for an answer that is binary (a picture).</summary>
        public byte[] invokeBinaryAPI(string host, string path, string method, Dictionary<string, string> queryParams, object body,
            Dictionary<string, string> headerParams, Dictionary<string, object> formParams)
        {
            return invoke(host, path, method, queryParams, body, headerParams, formParams);
        }

        private byte[] invoke(string host, string path, string method, Dictionary<string, string> queryParams, object body,
            Dictionary<string, string> headerParams, Dictionary<string, object> formParams)
        {
            string query = string.Join("&", (queryParams ?? new Dictionary<string, string>())
                .Where(p => !string.IsNullOrEmpty(p.Value))
                .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            string url = host.TrimEnd('/') + path + (query.Length > 0 ? "?" + query : "");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = false;
            lock (defaultHeaderMap)
            {
                foreach (KeyValuePair<string, string> header in defaultHeaderMap)
                    request.Headers[header.Key] = header.Value;
            }
            foreach (KeyValuePair<string, string> header in headerParams ?? new Dictionary<string, string>())
                request.Headers[header.Key] = header.Value;

            byte[] content = null;
            if (formParams != null && formParams.Count > 0)
            {
                string boundary = "----" + Guid.NewGuid().ToString("N");
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                content = MultipartBody(formParams, boundary);
            }
            else if (body != null)
            {
                request.ContentType = "application/json";
                content = Encoding.UTF8.GetBytes(serialize(body));
            }
            if (method != "GET")
            {
                content = content ?? new byte[0];
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(content, 0, content.Length);
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            {
                byte[] data;
                using (MemoryStream buffer = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(buffer);
                    data = buffer.ToArray();
                }
                int status = (int)response.StatusCode;
                if (status != 200)
                {
                    string text = Encoding.UTF8.GetString(data);
                    throw new ApiException(status, text.Length > 0 ? text : response.StatusDescription);
                }
                return data;
            }
        }

        private static byte[] MultipartBody(Dictionary<string, object> formParams, string boundary)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                foreach (KeyValuePair<string, object> param in formParams)
                {
                    byte[] file = param.Value as byte[];
                    string header = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + param.Key + "\"" +
                        (file != null ? "; filename=\"" + param.Key + "\"\r\nContent-Type: application/octet-stream" : "") +
                        "\r\n\r\n";
                    byte[] bytes = Encoding.UTF8.GetBytes(header);
                    stream.Write(bytes, 0, bytes.Length);
                    byte[] value = file ?? Encoding.UTF8.GetBytes(Convert.ToString(param.Value));
                    stream.Write(value, 0, value.Length);
                    stream.Write(Encoding.UTF8.GetBytes("\r\n"), 0, 2);
                }
                byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
                stream.Write(end, 0, end.Length);
                return stream.ToArray();
            }
        }
    }
}
