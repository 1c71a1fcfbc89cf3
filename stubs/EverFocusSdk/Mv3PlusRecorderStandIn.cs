// Stand-in of an EverFocus MV3000-family recorder's web server: answers on 127.0.0.1 the XML pages the Mv3Plus
// drivers GET (dvr_dev_info.cgi, Camera_info.xml, Date_time.xml, Alarm_Event_info.xml, General.xml, DvrTime.xml) with Basic authentication, and
// stores a POSTed page in place of the old one (reply <Response><Result>1</Result></Response>), so what is
// written is read back. It keeps the login, the pages and the requests it saw.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EverFocusSdk
{
    public class Mv3PlusRecorderStandIn : IDisposable
    {
        private readonly TcpListener _listener;
        private Thread _thread;
        private volatile bool _stop;
        private readonly object _lock = new object();

        public string User = "admin";
        public string Password = "1234";
        public Dictionary<string, string> Pages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Requests = new List<string>();

        public Mv3PlusRecorderStandIn(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            long now = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;

            Pages["dvr_dev_info.cgi"] = "<dev_info><model_name>MV3004</model_name><service_port>80</service_port><ipaddr>127.0.0.1</ipaddr>"
                + "<channel_count>4</channel_count><mac_addr>00:00:00:00:00:01</mac_addr><serial_num>SN0001</serial_num>"
                + "<fw_version>V1.0.0</fw_version><cur_time>" + now + "</cur_time><timezone>0</timezone><time_dls>0</time_dls>"
                + "<hdd_size_1>500.00GB</hdd_size_1><hdd_count>1</hdd_count><vehicle_id>BUS-1</vehicle_id><tv_system>0</tv_system></dev_info>";
            Pages["DvrTime.xml"] = "<DVR_time><cur_time>" + now + "</cur_time></DVR_time>";
            Pages["Date_time.xml"] = "<DATE_TIME><TIME><cur_time>" + now + "</cur_time><TIMEZONE>720</TIMEZONE></TIME>"
                + "<DLS_SETTING><ENABLED>0</ENABLED></DLS_SETTING></DATE_TIME>";
            Pages["Alarm_Event_info.xml"] = "<ALARM_SETTING><EVENT_NUM01><ALARM_ID><ENABLE>129</ENABLE><NAME>Door</NAME></ALARM_ID></EVENT_NUM01></ALARM_SETTING>";
            Pages["General.xml"] = "<GENERAL_SETTING></GENERAL_SETTING>";
            Pages["Camera_info.xml"] = CameraPage();
        }

        private static string CameraPage()
        {
            StringBuilder info = new StringBuilder(), primary = new StringBuilder(), alternate = new StringBuilder(), video = new StringBuilder();
            for (int i = 1; i <= 12; i++)
            {
                string ch = string.Format("CH{0:00}", i);
                info.AppendFormat("<{0}><TITLE>CAM{1}</TITLE><ENABLE>1</ENABLE><AUDIO>0</AUDIO></{0}>", ch, i);
                primary.AppendFormat("<{0}><RES>0</RES><FPS>8</FPS><EVENT_FPS>8</EVENT_FPS><ENABLE>1</ENABLE></{0}>", ch);
                alternate.AppendFormat("<{0}><RES>0</RES><FPS>4</FPS><EVENT_FPS>4</EVENT_FPS><ENABLE>0</ENABLE></{0}>", ch);
                video.AppendFormat("<{0}><BRIGHTNESS>8</BRIGHTNESS><CONTRAST>8</CONTRAST><COLOR>8</COLOR></{0}>", ch);
            }
            return "<CAMERA_SETTING><CAMERA_INFO>" + info + "</CAMERA_INFO><RECORDING_SETTING><PRIMARY>" + primary
                + "</PRIMARY><ALTERNATE>" + alternate + "</ALTERNATE></RECORDING_SETTING><VIDEO_ADJUST>" + video
                + "</VIDEO_ADJUST></CAMERA_SETTING>";
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "MV3000 stand-in" };
            _thread.Start();
        }

        public string Page(string name)
        {
            lock (_lock)
            {
                string page;
                return Pages.TryGetValue(name, out page) ? page : null;
            }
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
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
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
                    string requestLine = ReadLine(stream);
                    if (string.IsNullOrEmpty(requestLine))
                        return;
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0)
                            headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    string body = string.Empty;
                    string length;
                    if (headers.TryGetValue("Content-Length", out length) && int.Parse(length) > 0)
                    {
                        byte[] buffer = new byte[int.Parse(length)];
                        int read = 0;
                        while (read < buffer.Length)
                        {
                            int n = stream.Read(buffer, read, buffer.Length - read);
                            if (n <= 0)
                                break;
                            read += n;
                        }
                        body = Encoding.UTF8.GetString(buffer, 0, read);
                    }

                    string[] parts = requestLine.Split(' ');
                    string method = parts[0];
                    string page = parts[1].TrimStart('/');
                    int query = page.IndexOf('?');
                    if (query >= 0)
                        page = page.Substring(0, query);
                    lock (_lock)
                        Requests.Add(method + " " + parts[1]);

                    if (!Authorized(headers))
                    {
                        Respond(stream, "401 Unauthorized", "WWW-Authenticate: Basic realm=\"DVR\"\r\n", string.Empty);
                        return;
                    }

                    if (method == "POST")
                    {
                        lock (_lock)
                            Pages[page] = body;
                        Respond(stream, "200 OK", string.Empty, "<Response><Result>1</Result></Response>");
                        return;
                    }

                    string content = Page(page);
                    if (content == null)
                        Respond(stream, "404 Not Found", string.Empty, string.Empty);
                    else
                        Respond(stream, "200 OK", string.Empty, content);
                }
                catch (IOException)
                {
                }
            }
        }

        private bool Authorized(Dictionary<string, string> headers)
        {
            string authorization;
            if (!headers.TryGetValue("Authorization", out authorization) || !authorization.StartsWith("Basic "))
                return false;
            string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
            return credentials == User + ":" + Password;
        }

        private static void Respond(NetworkStream stream, string status, string extraHeaders, string body)
        {
            byte[] content = Encoding.UTF8.GetBytes(body);
            string head = "HTTP/1.1 " + status + "\r\nContent-Type: text/xml\r\nContent-Length: " + content.Length + "\r\n" + extraHeaders + "Connection: close\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n')
                    break;
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        public void Dispose()
        {
            _stop = true;
            _listener.Stop();
        }
    }
}
