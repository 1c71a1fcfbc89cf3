// Stand-in of a DynaColor TVR30/TVR31 recorder: answers on 127.0.0.1 the HTTP commands the TVR30 driver and the
// Client.dll stand-in send (auth/login, info.get, auth/config.get|set|upload, auth/log.get, event.get, text.get,
// StatusHDD.get, status.get, Forcekick.set, playback.set, archive.get, dome.set, reboot.set, upgrade.set|get,
// stream.set, bandwidth.set, audio.set, talk.set, pos.get) from the state it keeps (login, configuration table,
// recordings, log, cameras in alarm, firmware upgrade, each channel's stream, bandwidth, audio and talk choices, POS
// text lines received and not yet given), and pushes alarms to the driver's notification listener (172-byte message).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DynaColorClient
{
    public class Tvr30StandIn : IDisposable
    {
        public const int Tvr30ModelId = 97;
        public const int Tvr31ModelId = 105;
        public const int BrandId = 14;
        private const int EventsPerPage = 4;

        public class Recording
        {
            public int Channel;      // 1-based
            public long Start;       // unix seconds
            public long End;
            public char Type;        // M motion, A alarm, L video loss
        }

        /// <summary>What the client chose for a channel.</summary>
        public class ChannelChoices
        {
            public bool AlternateStream;
            public int StreamLevel;  // 0 full, 3 CIF
            public int Bandwidth;    // 0 high, 2 low
            public bool Audio;       // audio input heard
            public bool Talk;        // the client's audio played by the recorder
        }

        public class Row
        {
            public List<string> Values = new List<string>();
            public List<string> Range = new List<string>();
            public bool Indexed;     // the value is an index into Range (Max Rec. PPS)
        }

        private readonly TcpListener _listener;
        private Thread _thread;
        private volatile bool _stop;
        private readonly object _lock = new object();
        private readonly Dictionary<string, int> _sessionPages = new Dictionary<string, int>();
        private int _nextSession = 1;

        public string User = "admin";
        public string Password = "1234";
        public int ModelId = Tvr30ModelId;
        public int MaxChannels = 8;
        public List<Recording> Recordings = new List<Recording>();
        public Dictionary<string, Row> Config = new Dictionary<string, Row>();
        public List<string> Log = new List<string>();
        public List<string> Requests = new List<string>();
        public string LastDomeCommand;
        public string LastPlayback;
        public int Reboots;
        public string FirmwareFile;       // the last firmware file taken, and its size and time
        public int FirmwareSize;
        public DateTime FirmwareAt;
        public int AlarmMask, MotionMask, LossMask;   // cameras in alarm, motion, video loss (bit 0 = camera 1)
        public int[] MotionGrid = new int[16 * 12];     // motion grid cells, 12 masks of 16 cells a channel (bit 0 = first cell)
        public ChannelChoices[] Channels;               // by the SDK's channel number (camera 1 first)
        public List<string>[] PosLines;                 // POS text lines received for a channel, not yet given

        public Tvr30StandIn(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            Channels = Enumerable.Range(0, MaxChannels).Select(i => new ChannelChoices()).ToArray();
            PosLines = Enumerable.Range(0, MaxChannels).Select(i => new List<string>()).ToArray();

            // Recordings of the last hour on cameras 1 and 2 (newest last).
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            long start = now - 3600;
            Recordings.Add(new Recording { Channel = 1, Start = start, End = start + 600, Type = 'M' });
            Recordings.Add(new Recording { Channel = 2, Start = start + 900, End = start + 1200, Type = 'A' });
            Recordings.Add(new Recording { Channel = 1, Start = start + 1800, End = start + 2400, Type = 'M' });
            Recordings.Add(new Recording { Channel = 1, Start = start + 2700, End = now - 60, Type = 'L' });

            string n = string.Join(",", Enumerable.Repeat("0", MaxChannels));
            Add("Camera Title", string.Join(",", Enumerable.Range(1, MaxChannels).Select(i => "CAM" + i)));
            foreach (string name in new[] { "Motion Detect", "Dome Protocol", "Termination", "Alarm In", "Video Loss Detect", "Covert", "Audio Off", "Event trigger Preset" })
                Add(name, n);
            Add("Sensitivity", string.Join(",", Enumerable.Repeat("5", MaxChannels)));
            Add("Area Threshold", string.Join(",", Enumerable.Repeat("10", MaxChannels)));
            Add("Dome ID", string.Join(",", Enumerable.Range(1, MaxChannels)));
            foreach (string name in new[] { "Brightness", "Contrast", "Saturation", "Hue" })
                Add(name, string.Join(",", Enumerable.Repeat("128", MaxChannels)));
            Add("Alarm Out", n, "None,A Only,B Only,A+B,C Only,A+C,B+C,All");
            Add("Alert Notification", n);
            Add("Alert IP", "127.0.0.1,0.0.0.0,0.0.0.0");
            Add("Alert Port", "5000,5000,5000");
            string pps = string.Join(",", Enumerable.Repeat("30", MaxChannels * 3));
            Add("Normal PPS", pps, "30,15,7.5,3.75,1");
            Add("Event Max PPS", pps, "30,15,7.5,3.75,1");
            foreach (string name in new[] { "Normal Qlty", "Event Qlty", "Event Act" })
                Add(name, string.Join(",", Enumerable.Repeat("2", MaxChannels * 3)));
            Row maxPps = Add("Max Rec. PPS", "1", "120,240,480");
            maxPps.Indexed = true;
            foreach (var pair in new[] {
                new[] { "Record Resolution", "0" }, new[] { "Record Format", "0" }, new[] { "Day Time Start", "8" }, new[] { "Day Time End", "18" },
                new[] { "Night Time Start", "18" }, new[] { "Night Time End", "8" }, new[] { "Weekend Schedule", "0" }, new[] { "Weekend Start", "0" },
                new[] { "Weekend End", "0" }, new[] { "Preset Config", "1" }, new[] { "Pre-Alarm Recording", "5" }, new[] { "Event Duration", "10" },
                new[] { "Data Lifetime", "30" }, new[] { "Circular Recording", "1" }, new[] { "Internal Buzzer", "0" },
                new[] { "Date Display Mode", "0" }, new[] { "Time Display Mode", "1" }, new[] { "Audio Output", "0" }, new[] { "Key Beep", "1" },
                new[] { "Unit Name", "TVR30" }, new[] { "Unit ID", "1" }, new[] { "Baud Rate", "3" }, new[] { "Bits", "8" }, new[] { "Stop", "1" },
                new[] { "Parity", "0" }, new[] { "Text Baud Rate", "3" }, new[] { "Text Bits", "8" }, new[] { "Text Stop", "1" }, new[] { "Text Parity", "0" },
                new[] { "POS Overlay", "0" }, new[] { "Total Size", "500GB" }, new[] { "Free Size", "250GB" }, new[] { "Model Name", "TVR30" },
                new[] { "MAC Address 1", "00:11:22:33:44:55" }, new[] { "MAC Address 2", "00:11:22:33:44:56" }, new[] { "Network Address", "127.0.0.1" },
                new[] { "Hardware", "1.0" }, new[] { "Software", "-4723" }, new[] { "DSP", "1.0" }, new[] { "Time Zone", "0" },
                new[] { "Daylight Saving Time", "0" }, new[] { "NTP Server", "127.0.0.1" }, new[] { "Automatically Time Sync", "0" },
                new[] { "Email Address", "tvr30@example.com" }, new[] { "SMTP Server", "127.0.0.1" }, new[] { "SMTP Port", "25" },
                new[] { "SMTP Account", "tvr30" }, new[] { "SMTP Password", "tvr30" }, new[] { "Email Notice", "0" }, new[] { "Email Attachment", "0" },
                new[] { "Use SSL Connection", "0" }, new[] { "UPnP", "0" }, new[] { "Bandwidth Throttle", "0" }, new[] { "Enable DDNS", "0" },
                new[] { "Host Name", "tvr30" }, new[] { "DDNS Port", "80" }, new[] { "Submit/Update", "0" } })
                Add(pair[0], pair[1]);

            Log.Add("1 010124 101500 0x01 Power_On");
            Log.Add("2 010124 101600 0x10 Login");
        }

        private Row Add(string name, string values, string range = null)
        {
            Row row = new Row();
            row.Values.AddRange(values.Split(','));
            if (range != null)
                row.Range.AddRange(range.Split(','));
            Config[name] = row;
            return row;
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "TVR30 stand-in" };
            _thread.Start();
        }

        public void Dispose()
        {
            _stop = true;
            _listener.Stop();
        }

        /// <summary>Sends one alarm message for a camera (1-based) to the driver's notification listener.</summary>
        public void PushAlarm(int notificationPort, int camera)
        {
            byte[] message = new byte[172];
            int time = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            BitConverter.GetBytes(time).CopyTo(message, 96);
            int mask = 1 << (camera - 1);
            lock (_lock)
                AlarmMask |= mask;
            message[100] = (byte)(mask & 0xFF);
            message[101] = (byte)(mask >> 8);
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, notificationPort);
                client.GetStream().Write(message, 0, message.Length);
                Thread.Sleep(200);
            }
        }

        /// <summary>Takes a POS text line for a camera (1-based), as from the POS terminal on its text input.</summary>
        public void AddPosLine(int camera, string line)
        {
            lock (_lock)
                PosLines[camera - 1].Add(line);
        }

        private void Serve()
        {
            while (!_stop)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(client));
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    if (requestLine == null)
                        return;
                    string authorization = null;
                    string header;
                    int length = 0;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                    {
                        if (header.StartsWith("Authorization: Basic ", StringComparison.OrdinalIgnoreCase))
                            authorization = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(21).Trim()));
                        if (header.StartsWith("Content-Length: ", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(header.Substring(16).Trim());
                    }
                    char[] content = new char[length];
                    for (int read = 0, n; read < length && (n = reader.Read(content, read, length - read)) > 0; read += n) ;

                    string target = requestLine.Split(' ')[1];
                    int status;
                    string body;
                    if (authorization != User + ":" + Password)
                    {
                        status = 401;
                        body = "Unauthorized";
                    }
                    else
                    {
                        lock (_lock)
                        {
                            Requests.Add(target);
                            status = Answer(target, new string(content), out body);
                        }
                    }

                    string reason = status == 200 ? "OK" : status == 401 ? "Unauthorized" : status == 400 ? "Bad Request" : "Not Found";
                    byte[] answer = Encoding.ASCII.GetBytes(body);
                    string head = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: text/html\r\nContent-Length: " + answer.Length
                        + "\r\nConnection: close\r\n" + (status == 401 ? "WWW-Authenticate: Basic realm=\"TVR30\"\r\n" : "") + "\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(answer, 0, answer.Length);
                }
                catch (IOException)
                {
                }
            }
        }

        private int Answer(string target, string content, out string body)
        {
            string path = target;
            string query = string.Empty;
            int q = target.IndexOf('?');
            if (q >= 0)
            {
                path = target.Substring(0, q);
                query = target.Substring(q + 1);
            }
            string[] args = query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            string session = args.Where(a => a.StartsWith("THREAD_ID=")).Select(a => a.Substring(10)).FirstOrDefault();
            body = string.Empty;

            switch (path)
            {
                case "/auth/login":
                    string id = "S" + _nextSession++;
                    _sessionPages[id] = 0;
                    body = Lines("ID=[" + id + "]", "MODEL_ID=[" + ModelId + "]", "BRAND_ID=[" + BrandId + "]", "MAX_CH=[" + MaxChannels + "]",
                        "AUDIO_CH=[1]", "ALARM_IN=[" + MaxChannels + "]", "ALARM_OUT=[3]", "VIDEO_SYSTEM=[NTSC]", "HDD=[1]",
                        "CAMERA_TITLE=[" + string.Join(",", Config["Camera Title"].Values) + "]", "MAX_PPS=[240]");
                    return 200;

                case "/Forcekick.set":
                    if (session != null)
                        _sessionPages.Remove(session);
                    return 200;

                case "/info.get":
                    if (args.Contains("PBTime"))
                    {
                        var lines = new List<string> { "START=[" + Recordings.Min(r => r.Start) + "]", "END=[" + Recordings.Max(r => r.End) + "]" };
                        for (int i = 3; i <= 19; i++)
                            lines.Add("T" + i + "=[0]");
                        body = Lines(lines.ToArray());
                    }
                    else if (args.Contains("CAMERA_TITLE"))
                        body = "[" + string.Join(",", Config["Camera Title"].Values) + "]";
                    else if (args.Contains("SETMOTION_0"))
                        body = "SETMOTION=[" + string.Join(",", MotionGrid) + "]";
                    return 200;

                case "/auth/config.get":
                    StringBuilder page = new StringBuilder("<html><body><table>\n");
                    foreach (var pair in Config)
                        page.AppendFormat("<tr><td>[{0}]=</td><td>{1},{0}</td></tr>\n", pair.Key,
                            string.Join(",", pair.Value.Values.Concat(pair.Value.Range)));
                    body = page.Append("</table></body></html>").ToString();
                    return 200;

                case "/auth/config.set":
                    foreach (string arg in args.Where(a => !a.StartsWith("THREAD_ID=")))
                        SetConfig(arg);
                    return 200;

                case "/auth/config.upload":
                    // The page of auth/config.get: each row "[Name]=</td><td>values,range,Name" sets the row's values.
                    int set = 0;
                    foreach (string line in content.Split('\n'))
                    {
                        int open = line.IndexOf("<td>["), close = line.IndexOf("]=</td><td>");
                        Row row;
                        if (open < 0 || close < 0 || !Config.TryGetValue(line.Substring(open + 5, close - open - 5), out row))
                            continue;
                        string[] values = line.Substring(close + 11).Split(',');
                        if (values.Length < row.Values.Count)
                            continue;
                        row.Values = values.Take(row.Values.Count).ToList();
                        set++;
                    }
                    return set > 0 ? 200 : 400;

                case "/auth/log.get":
                    body = "SYSTEM LOG<BR>No Date Time Code Value<BR>" + string.Join("<BR>", Log) + "<BR>";
                    return 200;

                case "/status.get":
                    body = Lines("ALARM=[" + AlarmMask + "]", "MOTION=[" + MotionMask + "]", "LOSS=[" + LossMask + "]");
                    return 200;

                case "/StatusHDD.get":
                    body = "<p>[HDD1, SATA, 500GB, Active, 40]</p>";
                    return 200;

                case "/event.get":
                    body = EventPage(session, args.Contains("START"));
                    return 200;

                case "/text.get":
                    body = "<table><tr><td>No</td><td>Time</td><td>Text</td></tr></table>";
                    return 200;

                case "/playback.set":
                    LastPlayback = query;
                    long time = long.Parse(Value(args, "time"));
                    int[] channels = Value(args, "ch").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                    // The SDK numbers channels from 0, the event list from 1.
                    bool recorded = Recordings.Any(r => channels.Contains(r.Channel - 1) && r.Start <= time && time <= r.End);
                    return recorded ? 200 : 404;

                case "/archive.get":
                    // The recordings of a channel (numbered from 0 by the SDK) within the range, cut to it.
                    int channel = int.Parse(Value(args, "ch")) + 1;
                    long from = long.Parse(Value(args, "start")), to = long.Parse(Value(args, "end"));
                    if (channel < 1 || channel > MaxChannels)
                        return 404;
                    var parts = Recordings.Where(r => r.Channel == channel && r.Start < to && r.End > from)
                        .Select(r => Math.Max(r.Start, from) + " " + Math.Min(r.End, to) + " " + r.Type);
                    body = "TITLE=[" + Config["Camera Title"].Values[channel - 1] + "]\n" + string.Join("\n", parts) + "\n";
                    return 200;

                case "/upgrade.set":
                    // An empty file is refused and not recorded.
                    if (content.Length == 0)
                        return 400;
                    FirmwareFile = Value(args, "file");
                    FirmwareSize = content.Length;
                    FirmwareAt = DateTime.UtcNow;
                    return 200;

                case "/upgrade.get":
                    // Writing the firmware takes six seconds (9, 33, 65 per cent), then the recorder restarts (257).
                    if (FirmwareFile == null)
                        return 404;
                    double seconds = (DateTime.UtcNow - FirmwareAt).TotalSeconds;
                    body = Lines("STATUS=[" + (seconds < 2 ? 9 : seconds < 4 ? 33 : seconds < 6 ? 65 : 257) + "]");
                    return 200;

                case "/dome.set":
                    LastDomeCommand = query;
                    return 200;

                case "/stream.set":
                case "/bandwidth.set":
                case "/audio.set":
                case "/talk.set":
                    // A choice for channels (numbered from 0 by the SDK), kept for each.
                    int[] chosen = Value(args, "ch").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                    if (chosen.Length == 0 || chosen.Any(c => c < 0 || c >= MaxChannels))
                        return 404;
                    foreach (ChannelChoices choices in chosen.Select(c => Channels[c]))
                    {
                        if (path == "/stream.set")
                        {
                            choices.AlternateStream = Value(args, "alternate") == "1";
                            choices.StreamLevel = int.Parse(Value(args, "level"));
                        }
                        else if (path == "/bandwidth.set")
                            choices.Bandwidth = int.Parse(Value(args, "type"));
                        else if (path == "/audio.set")
                            choices.Audio = Value(args, "on") == "1";
                        else
                            choices.Talk = Value(args, "on") == "1";
                    }
                    return 200;

                case "/pos.get":
                    // The POS lines of a channel (numbered from 0 by the SDK) not yet given, each given once.
                    int posChannel = int.Parse(Value(args, "ch"));
                    if (posChannel < 0 || posChannel >= MaxChannels)
                        return 404;
                    body = string.Concat(PosLines[posChannel].Select(line => line + "\n"));
                    PosLines[posChannel].Clear();
                    return 200;

                case "/reboot.set":
                    Reboots++;
                    return 200;

                default:
                    return 404;
            }
        }

        private static string Value(string[] args, string name)
        {
            return args.Where(a => a.StartsWith(name + "=")).Select(a => a.Substring(name.Length + 1)).FirstOrDefault() ?? string.Empty;
        }

        private static string Lines(params string[] lines)
        {
            return "<html><body>\n" + string.Join("\n", lines) + "\n</body>\n</html>\n";
        }

        /// <summary>"Name_With_Underscores[i]=value" or "Name=value" changes the row "Name With Underscores".</summary>
        private void SetConfig(string arg)
        {
            int eq = arg.IndexOf('=');
            if (eq < 0)
                return;
            string key = arg.Substring(0, eq);
            string value = Uri.UnescapeDataString(arg.Substring(eq + 1));
            int index = 0;
            int bracket = key.IndexOf('[');
            if (bracket >= 0)
            {
                index = int.Parse(key.Substring(bracket + 1, key.IndexOf(']') - bracket - 1));
                key = key.Substring(0, bracket);
            }
            Row row;
            if (!Config.TryGetValue(key.Replace('_', ' '), out row))
                return;
            if (row.Indexed && row.Range.Contains(value))
                value = row.Range.IndexOf(value).ToString();
            if (index < row.Values.Count)
                row.Values[index] = value;
        }

        /// <summary>Event list, newest first, EventsPerPage rows a page; NEXT after the last page repeats it.</summary>
        private string EventPage(string session, bool start)
        {
            var events = Recordings.Select((r, i) => new { Index = i + 1, Recording = r }).OrderByDescending(e => e.Recording.Start).ToList();
            int page = 0;
            if (session != null && !start && _sessionPages.TryGetValue(session, out page))
                page = Math.Min(page + 1, Math.Max(0, (events.Count - 1) / EventsPerPage));
            if (session != null)
                _sessionPages[session] = page;

            StringBuilder table = new StringBuilder("<table><tr><td>No</td><td>Index</td><td>Time</td><td>Channel</td><td>Duration</td><td>Type</td></tr>");
            foreach (var e in events.Skip(page * EventsPerPage).Take(EventsPerPage))
                table.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", e.Index, e.Index,
                    e.Recording.Start, e.Recording.Channel, e.Recording.End - e.Recording.Start, e.Recording.Type);
            return table.Append("</table>").ToString();
        }
    }
}
