// Stand-in for the HTTP side of Hikvision recorders, cameras and services that the drivers of
// 015_FenvoBexHal/src/Vendors/Hikvision call: the ISAPI device (System/deviceInfo, System/time,
// PTZCtrl continuous/presets, focus/iris, ContentMgmt/search, a channel's snapshot: a blank frame), the camera restart pages and the
// Legend camera command.xml, the EzDDNS nickname look-up, and the device's web page.
// It keeps what a device would: its identity and credentials, its clock, the recordings made for
// the test, the DDNS entries, the last PTZ/focus/iris/preset request and the restarts it received.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace HikvisionHttp
{
    public class Recording
    {
        public string TrackId;
        public DateTime Start;
        public DateTime End;
        /// <summary>Record type as ISAPI names it (timing, motion, alarm, smart...); timing when not set.</summary>
        public string Type;
    }

    public class DdnsEntry
    {
        public string Ip;
        public int CommandPort;
        public int HttpPort;
        public string Serial;
    }

    public class HikvisionHttpStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;
        private readonly object _lock = new object();

        public int Port { get; private set; }
        public string UserName = "admin";
        public string Password = "1234";
        public string Model = "TVN-1104";
        public string SerialNumber = "TVN1104STANDIN";
        public string MacAddress = "00:11:22:33:44:55";
        public string FirmwareVersion = "V3.2.0";
        public string FirmwareReleasedDate = "build 140520";
        /// <summary>
        /// The stored clock does not run: it keeps the construction time or the last time PUT to
        /// it, whereas a real device's clock advances between requests.
        /// </summary>
        public DateTime Clock = DateTime.Now;
        public readonly List<Recording> Recordings = new List<Recording>();
        public readonly Dictionary<string, DdnsEntry> Ddns = new Dictionary<string, DdnsEntry>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Names of the analog inputs (System/Video/inputs/channels, ids from 1).</summary>
        public readonly List<string> AnalogCameras = new List<string> { "Camera 01", "Camera 02", "Camera 03", "Camera 04" };
        /// <summary>IP cameras behind the recorder (ContentMgmt/InputProxy/channels, ids from 33): name and address.</summary>
        public readonly List<KeyValuePair<string, string>> IpCameras = new List<KeyValuePair<string, string>>();

        /// <summary>Path and body of the last PTZ, focus, iris or preset request.</summary>
        public string LastControlPath;
        public string LastControlBody;
        /// <summary>Restart pages and command.xml requests received, in order.</summary>
        public readonly List<string> CameraRequests = new List<string>();

        public HikvisionHttpStandIn(int port)
        {
            Port = port;
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.AuthenticationSchemeSelectorDelegate = request =>
                request.Url.AbsolutePath.StartsWith("/ISAPI/", StringComparison.OrdinalIgnoreCase)
                    ? AuthenticationSchemes.Basic : AuthenticationSchemes.Anonymous;
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    lock (_lock)
                    {
                        Answer(context);
                    }
                }
                catch (Exception ex)
                {
                    Reply(context, 500, "text/plain", ex.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Replace("//", "/");
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();

            if (path.StartsWith("/ISAPI/", StringComparison.OrdinalIgnoreCase))
            {
                var identity = context.User == null ? null : context.User.Identity as HttpListenerBasicIdentity;
                if (identity == null || identity.Name != UserName || identity.Password != Password)
                {
                    Reply(context, 401, "text/plain", "Unauthorized");
                    return;
                }
                AnswerIsapi(context, path.Substring("/ISAPI/".Length), request.HttpMethod, body);
                return;
            }

            if (path.Equals("/deviceService/queryDeviceInfoByNickName.do", StringComparison.OrdinalIgnoreCase))
            {
                string nickname = (string)XElement.Parse(body).Attribute("nickname");
                DdnsEntry entry;
                if (nickname == null || !Ddns.TryGetValue(nickname, out entry))
                {
                    Reply(context, 200, "application/xml", new XElement("device", new XElement("ret", "404")).ToString());
                    return;
                }
                Reply(context, 200, "application/xml", new XElement("device",
                    new XElement("ret", "200"), new XElement("ip", entry.Ip), new XElement("commport", entry.CommandPort),
                    new XElement("httpport", entry.HttpPort), new XElement("nickname", nickname), new XElement("serial", entry.Serial)).ToString());
                return;
            }

            if (path.Equals("/command.xml", StringComparison.OrdinalIgnoreCase) || path.Equals("/restart/restart", StringComparison.OrdinalIgnoreCase)
                || path.Equals("/admin/restart.php", StringComparison.OrdinalIgnoreCase))
            {
                // Restart pages and command.xml calls are only logged and answered OK; no camera
                // restarts or carries out the command, as a real one would.
                CameraRequests.Add(path + request.Url.Query);
                Reply(context, 200, "text/xml", "<response>OK</response>");
                return;
            }

            if (path == "/" || path.Equals("/index.html", StringComparison.OrdinalIgnoreCase))
            {
                Reply(context, 200, "text/html", string.Format("<html><head><title>{0}</title></head><body>{0} {1}</body></html>", Model, SerialNumber));
                return;
            }

            Reply(context, 404, "text/plain", "Not found");
        }

        private void AnswerIsapi(HttpListenerContext context, string resource, string method, string body)
        {
            if (resource.Equals("System/deviceInfo", StringComparison.OrdinalIgnoreCase))
            {
                Reply(context, 200, "application/xml", new XElement("DeviceInfo",
                    new XElement("model", Model), new XElement("serialNumber", SerialNumber), new XElement("macAddress", MacAddress),
                    new XElement("firmwareVersion", FirmwareVersion), new XElement("firmwareReleasedDate", FirmwareReleasedDate)).ToString());
                return;
            }

            if (resource.Equals("System/Video/inputs/channels", StringComparison.OrdinalIgnoreCase))
            {
                Reply(context, 200, "application/xml", new XElement("VideoInputChannelList",
                    AnalogCameras.Select((name, i) => new XElement("VideoInputChannel",
                        new XElement("id", i + 1), new XElement("inputPort", i + 1), new XElement("videoInputEnabled", "true"), new XElement("name", name)))).ToString());
                return;
            }

            if (resource.Equals("ContentMgmt/InputProxy/channels", StringComparison.OrdinalIgnoreCase))
            {
                Reply(context, 200, "application/xml", new XElement("InputProxyChannelList",
                    IpCameras.Select((camera, i) => new XElement("InputProxyChannel",
                        new XElement("id", 33 + i), new XElement("name", camera.Key),
                        new XElement("sourceInputPortDescriptor", new XElement("proxyProtocol", "HIKVISION"), new XElement("addressingFormatType", "ipaddress"),
                            new XElement("ipAddress", camera.Value), new XElement("managePortNo", 8000), new XElement("srcInputPort", 1))))).ToString());
                return;
            }

            if (resource.Equals("System/time", StringComparison.OrdinalIgnoreCase) || resource.Equals("ContentMgmt/System/time", StringComparison.OrdinalIgnoreCase))
            {
                if (method == "PUT")
                {
                    Clock = DateTime.Parse((string)XElement.Parse(body).Element("localTime"));
                }
                Reply(context, 200, "application/xml", new XElement("Time", new XElement("localTime", Clock.ToString("yyyy-MM-ddTHH:mm:ss"))).ToString());
                return;
            }

            if (resource.StartsWith("PTZCtrl/", StringComparison.OrdinalIgnoreCase) || resource.EndsWith("/focus", StringComparison.OrdinalIgnoreCase)
                || resource.EndsWith("/iris", StringComparison.OrdinalIgnoreCase))
            {
                // PTZ, focus, iris and preset requests are only recorded and always answered OK;
                // nothing moves, unlike on a real camera.
                LastControlPath = resource;
                LastControlBody = body;
                Reply(context, 200, "application/xml", "<ResponseStatus><statusCode>1</statusCode><statusString>OK</statusString></ResponseStatus>");
                return;
            }

            if (resource.StartsWith("Streaming/channels/", StringComparison.OrdinalIgnoreCase) && resource.EndsWith("/picture", StringComparison.OrdinalIgnoreCase))
            {
                // Stream id = camera id * 100 + stream number; analog cameras from 1, IP cameras from 33.
                int stream;
                int.TryParse(resource.Split('/')[2], out stream);
                int camera = stream / 100;
                if (camera >= 1 && camera <= AnalogCameras.Count || camera >= 33 && camera < 33 + IpCameras.Count)
                {
                    using (var frame = new Bitmap(704, 576))
                    using (var jpeg = new MemoryStream())
                    {
                        frame.Save(jpeg, ImageFormat.Jpeg);
                        Reply(context, 200, "image/jpeg", jpeg.ToArray());
                    }
                    return;
                }
            }

            if (resource.Equals("ContentMgmt/search", StringComparison.OrdinalIgnoreCase))
            {
                Reply(context, 200, "application/xml", Search(XElement.Parse(body)));
                return;
            }

            Reply(context, 404, "application/xml", "<ResponseStatus><statusCode>4</statusCode><statusString>Invalid Operation</statusString></ResponseStatus>");
        }

        /// <summary>
        /// The recordings of the requested tracks that overlap the requested time span, one page at a time as ISAPI
        /// pages them: at most maxResults from the 0-based searchResultPostion, status MORE while more remain.
        /// </summary>
        private string Search(XElement description)
        {
            var tracks = description.Descendants("trackID").Select(t => t.Value).ToList();
            XElement span = description.Descendants("timeSpan").FirstOrDefault();
            DateTime from = span == null ? DateTime.MinValue : DateTime.Parse(span.Element("startTime").Value);
            DateTime to = span == null ? DateTime.MaxValue : DateTime.Parse(span.Element("endTime").Value);

            var all = Recordings.Where(r => (tracks.Count == 0 || tracks.Contains(r.TrackId)) && r.End > from && r.Start < to).OrderBy(r => r.Start).ToList();
            int position = (int?)description.Element("searchResultPostion") ?? 0;
            int max = (int?)description.Element("maxResults") ?? all.Count;
            var matches = all.Skip(position).Take(max).ToList();
            var list = new XElement("matchList", matches.Select(r => new XElement("searchMatchItem",
                new XElement("trackID", r.TrackId),
                new XElement("timeSpan", new XElement("startTime", r.Start.ToString("yyyy-MM-ddTHH:mm:ssZ")), new XElement("endTime", r.End.ToString("yyyy-MM-ddTHH:mm:ssZ"))),
                new XElement("mediaSegmentDescriptor", new XElement("playbackURI",
                    string.Format("rtsp://127.0.0.1/Streaming/tracks/{0}?starttime={1:yyyyMMddTHHmmssZ}&endtime={2:yyyyMMddTHHmmssZ}", r.TrackId, r.Start, r.End))),
                new XElement("metadataMatches", new XElement("metadataDescriptor", "recordType.meta.std-cgi.com/" + (r.Type ?? "timing"))))));
            return new XElement("CMSearchResult",
                new XElement("searchID", (string)description.Element("searchID") ?? string.Empty),
                new XElement("responseStatusStrg", position + matches.Count < all.Count ? "MORE" : "OK"),
                new XElement("numOfMatches", matches.Count),
                list).ToString();
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            Reply(context, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] bytes)
        {
            context.Response.StatusCode = status;
            if (status == 401)
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ISAPI\"");
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
