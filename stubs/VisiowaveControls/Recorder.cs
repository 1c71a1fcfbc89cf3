// Stand-in of a Visiowave TVN40 recorder as the controls of this assembly see it: its configuration XML, its
// recordings (one clip list per source), its alarm and metadata logs, its system information, its clock and an event bus,
// and its web administration page (credentials, time setting).
// A test creates one with the host name the driver connects to; the controls find it by that host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace VisiowaveControls
{
    public class Tvn40Recorder : IDisposable
    {
        private static readonly Dictionary<string, Tvn40Recorder> Recorders = new Dictionary<string, Tvn40Recorder>(StringComparer.OrdinalIgnoreCase);

        public class Clip
        {
            public string SourceName;
            public DateTime Start;   // UTC
            public DateTime End;
            public int Fps = 30;
        }

        public class Alarm
        {
            public string SourceName;
            public string Name;      // "...-OPTO-..." for alarm inputs, anything else for motion
            public DateTime Start;   // UTC
            public DateTime End;
        }

        public string Host { get; }
        public List<Alarm> AlarmLog = new List<Alarm>();
        public string Configuration = string.Empty;
        public List<Clip> Clips = new List<Clip>();
        public string SystemInfos = "szEquipmentName=\"tvn40\" szModelName=\"TVN40\" szSerialNumber=\"TVN40-0001\" szHardwareRevision=\"1.0\""
            + " szSoftwareRevision=\"4.2.1\" szBuildTime=\"2014-01-01\" nMemorySize=\"2097152\" nCpuCount=\"2\" nVoltageCount=\"2\"";
        /// <summary>The recorder's own clock runs this far from the host's; its system information gives its time (szDateTime, UTC),
        /// and its web page's time setting sets it.</summary>
        public TimeSpan ClockOffset;
        public string DiskInfos = "logicalDiskCount=\"1\" ldVolumeName[0]=\"D:\" ldDeviceName[0]=\"disk0\" ldDiskNumber[0]=\"0\" ldSerialNumber[0]=\"SN0\""
            + " ldTotalSpace[0]=\"500000\" ldFreeSpace[0]=\"250000\" ldTotalSpace[1]=\"500000\" ldFreeSpace[1]=\"250000\" physicalDiskCount=\"1\""
            + " pdDiskSize[0]=\"500000\" pdStatus[0]=\"OK\" pdModelName[0]=\"DISK500\" pdInterfaceType[0]=\"SATA\" pdPartitionCount[0]=\"1\"";
        public string NetworkAdapterInfos = "networkAdapterCount=\"1\" ipAddress[0]=\"127.0.0.1\" hostName[0]=\"tvn40\" gateway[0]=\"127.0.0.1\""
            + " macAddress[0]=\"00:11:22:33:44:55\" name[0]=\"eth0\" subnetMask[0]=\"255.255.255.0\" type[0]=\"Ethernet\"";
        public string SystemHealthStats = "cpu_temperature=\"40\" voltage[1]=\"12.0371\" voltage[2]=\"3.3\" cpu_fan_speed=\"3000\"";
        public string Uptime = "uptime=\"3600\"";
        public List<string> NetworkCommands = new List<string>();
        public List<string> AcknowledgedAlarms = new List<string>();
        public int Reboots;
        /// <summary>Metadata log per source and fps ("name|fps"): the latest value of each key written.</summary>
        public Dictionary<string, Dictionary<string, string>> MetaData = new Dictionary<string, Dictionary<string, string>>();
        public string PluginConfiguration = string.Empty;

        internal event Action<string, string> EventSignalled;

        public Tvn40Recorder(string host)
        {
            Host = host;
            lock (Recorders)
                Recorders[host] = this;
        }

        public void Dispose()
        {
            lock (Recorders)
                Recorders.Remove(Host);
            _web?.Stop();
        }

        private System.Net.Sockets.TcpListener _web;
        public string User = "admin";
        public string Password = "1234";

        /// <summary>
        /// Serves the recorder's web administration page (/admin/index.php, basic authentication with
        /// User/Password) on 127.0.0.1:port; the driver checks credentials against it, and an admin_what=admin_time request
        /// with CHANGE_DATE_TIME=Apply sets the recorder's clock to its DATE_YEAR..DATE_SECOND (UTC).
        /// </summary>
        public void StartWebServer(int port)
        {
            _web = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, port);
            _web.Start();
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    System.Net.Sockets.TcpClient client;
                    try { client = _web.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    System.Threading.ThreadPool.QueueUserWorkItem(_ => Answer(client));
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(System.Net.Sockets.TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var reader = new System.IO.StreamReader(stream, System.Text.Encoding.ASCII);
                    string requestLine = reader.ReadLine() ?? string.Empty, header, credentials = null;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                        if (header.StartsWith("Authorization: Basic ", StringComparison.OrdinalIgnoreCase))
                            credentials = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(21).Trim()));
                    string target = requestLine.Split(' ').Length > 1 ? requestLine.Split(' ')[1] : string.Empty;
                    string query = target.Substring(target.IndexOf('?') + 1).Replace('&', ',');
                    bool page = target.Split('?')[0] == "/admin/index.php";
                    string status = !page ? "404 Not Found" : credentials == User + ":" + Password ? "200 OK" : "401 Unauthorized";
                    DateTime time;
                    if (status == "200 OK" && Value("admin_what", query) == "admin_time" && Value("CHANGE_DATE_TIME", query) == "Apply"
                        && DateTime.TryParseExact(string.Join(" ", new[] { "DATE_YEAR", "DATE_MONTH", "DATE_MDAY", "DATE_HOUR", "DATE_MINUTE", "DATE_SECOND" }.Select(n => Value(n, query))),
                            "yyyy M d H m s", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                        ClockOffset = time - DateTime.UtcNow;
                    string body = status == "200 OK" ? "<html><body>TVN40</body></html>" : status;
                    string response = "HTTP/1.1 " + status + "\r\nContent-Type: text/html\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n"
                        + (status.StartsWith("401") ? "WWW-Authenticate: Basic realm=\"TVN40\"\r\n" : "") + "\r\n" + body;
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(response);
                    stream.Write(bytes, 0, bytes.Length);
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        /// <summary>Raises an event on the recorder's bus (as the recorder does for alarms and motion).</summary>
        public void Signal(string eventName, string eventData)
        {
            EventSignalled?.Invoke(eventName, eventData);
        }

        internal static Tvn40Recorder Find(string server)
        {
            if (string.IsNullOrEmpty(server))
                return null;
            string host = server.Split('?')[0];
            lock (Recorders)
            {
                Tvn40Recorder recorder;
                return Recorders.TryGetValue(host, out recorder) ? recorder : null;
            }
        }

        internal const string TimeFormat = "MM/dd/yyyy HH:mm:ss";

        internal static string Format(DateTime time)
        {
            return time.ToString(TimeFormat, CultureInfo.InvariantCulture) + ".000000UTC";
        }

        internal static DateTime? ParseTime(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            int dot = text.IndexOf('.');
            DateTime time;
            return DateTime.TryParseExact(dot > 0 ? text.Substring(0, dot) : text, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : (DateTime?)null;
        }

        internal static string Row(Clip clip)
        {
            return string.Format("SourceName=\"{0}\",Fps=\"{1}\",StartDate=\"{2}\",EndDate=\"{3}\",Size=\"{4}\"", clip.SourceName, clip.Fps,
                Format(clip.Start), Format(clip.End), (long)(clip.End - clip.Start).TotalSeconds * 10000);
        }

        /// <summary>Clips matching a query such as SourceName="x",Fps="y",StartDate="..",EndDate="..", or SourceName="x*".</summary>
        internal List<Clip> Query(string where)
        {
            string source = Value("SourceName", where);
            DateTime? start = ParseTime(Value("StartDate", where));
            DateTime? end = ParseTime(Value("EndDate", where));
            // A trailing * matches the names that start with what precedes it.
            return Clips.Where(c => (string.IsNullOrEmpty(source) || c.SourceName == source || source.EndsWith("*") && c.SourceName.StartsWith(source.TrimEnd('*')))
                                    && (start == null || c.End >= start) && (end == null || c.Start <= end)).OrderBy(c => c.Start).ToList();
        }

        /// <summary>name="value" (or name=value) in a parameter string.</summary>
        internal static string Value(string name, string parameters)
        {
            if (parameters == null)
                return string.Empty;
            Match m = Regex.Match(parameters, "(?:^|[\\s,;])" + Regex.Escape(name) + "=(?:\"([^\"]*)\"|([^\\s,;]*))", RegexOptions.IgnoreCase);
            return m.Success ? (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value) : string.Empty;
        }
    }

    /// <summary>Queries handed out by GetNext, shared by the storage controls and the timeline.</summary>
    internal static class Queries
    {
        private static readonly Dictionary<int, Queue<string>> Results = new Dictionary<int, Queue<string>>();
        private static readonly Dictionary<int, List<Tvn40Recorder.Clip>> Clips = new Dictionary<int, List<Tvn40Recorder.Clip>>();
        private static int _next = 1;

        internal static int Add(IEnumerable<string> rows, List<Tvn40Recorder.Clip> clips = null)
        {
            lock (Results)
            {
                int id = _next++;
                Results[id] = new Queue<string>(rows);
                Clips[id] = clips ?? new List<Tvn40Recorder.Clip>();
                return id;
            }
        }

        internal static string Next(int id)
        {
            lock (Results)
            {
                Queue<string> rows;
                return Results.TryGetValue(id, out rows) && rows.Count > 0 ? rows.Dequeue() : string.Empty;
            }
        }

        internal static List<Tvn40Recorder.Clip> ClipsOf(int id)
        {
            lock (Results)
            {
                List<Tvn40Recorder.Clip> clips;
                return Clips.TryGetValue(id, out clips) ? clips : new List<Tvn40Recorder.Clip>();
            }
        }

        internal static void Release(int id)
        {
            lock (Results)
            {
                Results.Remove(id);
                Clips.Remove(id);
            }
        }
    }
}
