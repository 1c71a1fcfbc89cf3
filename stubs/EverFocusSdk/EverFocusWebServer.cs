// The web server part of the EverFocus recorder stand-ins (Mv3PlusRecorderStandIn, Tvr20RecorderStandIn): HTTP on
// 127.0.0.1 with Basic authentication. A GET answers the stored page, its clock read at the request (or, for a
// command, what Command returns), a POST stores the body in place of the page, so what is written is read back,
// and answers the recorder's result reply; a cur_time it posts (0: the clock is left as it is) sets the recorder's
// clock. It keeps the login, the pages, its clock's offset from the host's and the requests it saw.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace EverFocusSdk
{
    public abstract class EverFocusWebServer : IDisposable
    {
        private readonly TcpListener _listener;
        private Thread _thread;
        private volatile bool _stop;
        private volatile int _clockOffsetSeconds;
        protected readonly object _lock = new object();

        public string User = "admin";
        public string Password = "1234";
        public Dictionary<string, string> Pages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Requests = new List<string>();

        protected EverFocusWebServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// The reply to a successful POST.
        /// </summary>
        protected abstract string PostReply { get; }

        /// <summary>
        /// The reply to a GET that is not a stored page (null: 404).
        /// </summary>
        protected virtual string Command(string page, Dictionary<string, string> query)
        {
            return null;
        }

        /// <summary>
        /// What a GET answers of a stored page: the recorder's clock (cur_time, seconds since 1970 of its local
        /// time) reads the time of the request on the recorder's clock.
        /// </summary>
        protected virtual string Answer(string page, string content)
        {
            return Regex.Replace(content, "<cur_time>[^<]*</cur_time>", "<cur_time>" + (HostSeconds() + _clockOffsetSeconds) + "</cur_time>");
        }

        private static long HostSeconds()
        {
            return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "EverFocus recorder stand-in" };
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
                    // The body is read only by Content-Length, so a chunked request body arrives
                    // here as empty. HTTP/1.1 servers must accept chunked bodies.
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
                    Dictionary<string, string> query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    int question = page.IndexOf('?');
                    if (question >= 0)
                    {
                        foreach (string pair in page.Substring(question + 1).Split('&'))
                        {
                            int equals = pair.IndexOf('=');
                            if (equals > 0)
                                query[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
                        }
                        page = page.Substring(0, question);
                    }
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
                        Match clock = Regex.Match(body, "<cur_time>(-?[0-9]+)</cur_time>");
                        if (clock.Success && clock.Groups[1].Value != "0")
                            _clockOffsetSeconds = (int)(long.Parse(clock.Groups[1].Value) - HostSeconds());
                        Respond(stream, "200 OK", string.Empty, PostReply);
                        return;
                    }

                    string content = Page(page);
                    if (content != null)
                        content = Answer(page, content);
                    else
                        lock (_lock)
                            content = Command(page, query);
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
