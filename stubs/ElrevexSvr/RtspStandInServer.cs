// Stand-in for the streaming service of an Elrevex SVR recorder (its RTSP server, RTP interleaved over the
// RTSP TCP connection), as 015's RtspClient talks to it. It answers OPTIONS, DESCRIBE, SETUP, PLAY, PAUSE and
// TEARDOWN on 127.0.0.1 and sends, for each playing session, a short made-up stream: 10 RTP video packets a
// second whose payload is the frame time (UTC seconds since 1970) and the channel (4 bytes big-endian each).
// A live url (/media/live/<channel>) streams the current time; a recorded url (/media/<begin>/<end>/<channel>,
// times yyyyMMddTHHmmssZ) streams the channel's recordings (those the HalSvrDriver.dll stand-in keeps) from
// <begin> to <end>, one second of video per second, and nothing after them.
// Its port is also the recorder's service port the HalSvrDriver stand-in logs in to: the recorder has one account
// (user and password, admin/admin unless given), and a request carrying Basic authorization for another is
// answered 401 Unauthorized.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ElrevexSvr
{
    public class RtspStandInServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private volatile bool _stopped;
        private int _nextSession;
        private readonly string _credentials;

        public RtspStandInServer(int port, string user = "admin", string password = "admin")
        {
            _credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "RTSP stand-in" }.Start();
        }

        public int Port { get; private set; }

        /// <summary>Requests received (method and url), in order.</summary>
        public List<string> Requests { get; } = new List<string>();

        private class Session
        {
            public string Id;
            public int Interleaved;
            public bool Playing;
            public DateTime NextFrameTime;
            public DateTime End = DateTime.MaxValue;
            public int Channel;
            public bool Live;
        }

        private void AcceptLoop()
        {
            while (!_stopped)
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
                lock (_clients) _clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            var stream = client.GetStream();
            var sessions = new Dictionary<string, Session>();
            var sender = new Thread(() => Send(stream, sessions)) { IsBackground = true };
            sender.Start();
            try
            {
                while (!_stopped)
                {
                    var request = ReadRequest(stream);
                    if (request == null) break;
                    string reply;
                    lock (sessions) reply = Answer(request, sessions);
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    lock (stream) stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (sessions) sessions.Clear();
                client.Close();
            }
        }

        private static List<string> ReadRequest(NetworkStream stream)
        {
            var lines = new List<string>();
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n')
                {
                    string text = line.ToString().TrimEnd('\r');
                    line.Clear();
                    if (text.Length == 0) return lines;
                    lines.Add(text);
                }
                else
                {
                    line.Append((char)b);
                }
            }
            return null;
        }

        private static string Header(List<string> request, string name)
        {
            foreach (var line in request)
            {
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                    return line.Substring(name.Length + 1).Trim();
            }
            return null;
        }

        private string Answer(List<string> request, Dictionary<string, Session> sessions)
        {
            string[] parts = request[0].Split(' ');
            string method = parts[0], url = parts.Length > 1 ? parts[1] : string.Empty;
            string cseq = Header(request, "CSeq") ?? "0";
            lock (Requests) Requests.Add(method + " " + url);
            string sessionId = Header(request, "Session");
            Session session = null;
            if (sessionId != null) sessions.TryGetValue(sessionId, out session);
            string authorization = Header(request, "Authorization");
            // Only a wrong Authorization header is refused here; a request with none is served.
            // The 401 reply also carries no WWW-Authenticate challenge, which RTSP, like HTTP,
            // requires in a 401 reply.
            if (authorization != null && authorization != "Basic " + _credentials)
                return Reply(cseq, null, null, "401 Unauthorized");

            switch (method)
            {
                case "OPTIONS":
                    return Reply(cseq, "Public: OPTIONS, DESCRIBE, SETUP, PLAY, PAUSE, TEARDOWN\r\n", null);
                case "DESCRIBE":
                    return Reply(cseq, "Content-Type: application/sdp\r\nContent-Base: " + url + "/\r\n",
                        "v=0\r\no=- 0 0 IN IP4 127.0.0.1\r\ns=SVR\r\nt=0 0\r\nm=video 0 RTP/AVP 96\r\na=rtpmap:96 MP4V-ES/90000\r\na=control:video\r\n");
                case "SETUP":
                    string transport = Header(request, "Transport") ?? string.Empty;
                    int interleaved = 0;
                    int at = transport.IndexOf("interleaved=", StringComparison.Ordinal);
                    if (at >= 0) int.TryParse(transport.Substring(at + 12).Split('-')[0], out interleaved);
                    var created = new Session { Id = (++_nextSession).ToString("D8"), Interleaved = interleaved };
                    SetTimes(created, url);
                    sessions[created.Id] = created;
                    return Reply(cseq, "Session: " + created.Id + "\r\nTransport: " + transport + "\r\n", null);
                case "PLAY":
                    if (session == null) return Reply(cseq, null, null, "454 Session Not Found");
                    session.Playing = true;
                    return Reply(cseq, "Session: " + session.Id + "\r\n", null);
                case "PAUSE":
                    if (session == null) return Reply(cseq, null, null, "454 Session Not Found");
                    session.Playing = false;
                    return Reply(cseq, "Session: " + session.Id + "\r\n", null);
                case "TEARDOWN":
                    if (session != null) sessions.Remove(session.Id);
                    return Reply(cseq, null, null);
                default:
                    return Reply(cseq, null, null, "405 Method Not Allowed");
            }
        }

        // rtsp://host/media/live/<channel>/video or rtsp://host/media/<begin>/<end>/<channel>/video
        private static void SetTimes(Session session, string url)
        {
            string[] parts = url.Split('/');
            int media = Array.IndexOf(parts, "media");
            DateTime begin, end;
            if (media >= 0 && media + 3 < parts.Length && parts[media + 1] != "live"
                && DateTime.TryParseExact(parts[media + 1], "yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out begin)
                && DateTime.TryParseExact(parts[media + 2], "yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out end))
            {
                session.NextFrameTime = begin;
                session.End = end;
                int.TryParse(parts[media + 3], out session.Channel);
                return;
            }
            session.Live = true;
            if (media >= 0 && media + 2 < parts.Length) int.TryParse(parts[media + 2], out session.Channel);
        }

        private static string Reply(string cseq, string headers, string body, string status = "200 OK")
        {
            var reply = new StringBuilder();
            reply.Append("RTSP/1.0 ").Append(status).Append("\r\n");
            reply.Append("CSeq: ").Append(cseq).Append("\r\n");
            reply.Append(headers);
            if (body != null) reply.Append("Content-Length: ").Append(Encoding.UTF8.GetByteCount(body)).Append("\r\n");
            reply.Append("\r\n");
            reply.Append(body);
            return reply.ToString();
        }

        private void Send(NetworkStream stream, Dictionary<string, Session> sessions)
        {
            // The RTP sequence number starts at 1 here and is one counter shared by every session
            // of the connection. In RTP each stream keeps its own sequence, starting at a random
            // value.
            ushort sequence = 0;
            try
            {
                while (!_stopped)
                {
                    Thread.Sleep(100);
                    List<Session> playing = new List<Session>();
                    lock (sessions)
                    {
                        foreach (var session in sessions.Values) if (session.Playing) playing.Add(session);
                    }
                    foreach (var session in playing)
                    {
                        if (!session.Live && !NextRecordedFrame(session)) continue;
                        DateTime frameTime = session.Live ? DateTime.UtcNow : session.NextFrameTime;
                        session.NextFrameTime = session.NextFrameTime.AddMilliseconds(100);
                        byte[] packet = RtpPacket(++sequence, frameTime, session.Channel);
                        var frame = new byte[4 + packet.Length];
                        frame[0] = (byte)'$';
                        frame[1] = (byte)session.Interleaved;
                        frame[2] = (byte)(packet.Length >> 8);
                        frame[3] = (byte)packet.Length;
                        Buffer.BlockCopy(packet, 0, frame, 4, packet.Length);
                        lock (stream) stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // The first recorded second of the channel not before the given one; 0 when nothing is recorded from then on.
        [DllImport("HalSvrDriver.dll")]
        private static extern uint SvrStandIn_RecordedFrom(int channelId, uint time);

        /// <summary>Moves a recorded session to its next recorded frame; false when none is left before its end.</summary>
        private static bool NextRecordedFrame(Session session)
        {
            uint seconds = (uint)(session.NextFrameTime - UnixEpoch).TotalSeconds;
            uint recorded = SvrStandIn_RecordedFrom(session.Channel, seconds);
            if (recorded == 0) return false;
            if (recorded > seconds) session.NextFrameTime = UnixEpoch.AddSeconds(recorded);
            return session.NextFrameTime <= session.End;
        }

        private static byte[] RtpPacket(ushort sequence, DateTime frameTime, int channel)
        {
            uint seconds = (uint)(frameTime - UnixEpoch).TotalSeconds;
            var packet = new byte[12 + 8];
            packet[0] = 0x80;
            packet[1] = 96;
            packet[2] = (byte)(sequence >> 8);
            packet[3] = (byte)sequence;
            uint timestamp = seconds * 90000u;
            packet[4] = (byte)(timestamp >> 24); packet[5] = (byte)(timestamp >> 16); packet[6] = (byte)(timestamp >> 8); packet[7] = (byte)timestamp;
            // Every packet of every session here carries the same fixed SSRC, where RTP has each
            // source choose its SSRC at random.
            packet[8] = 0x12; packet[9] = 0x34; packet[10] = 0x56; packet[11] = 0x78;
            packet[12] = (byte)(seconds >> 24); packet[13] = (byte)(seconds >> 16); packet[14] = (byte)(seconds >> 8); packet[15] = (byte)seconds;
            packet[16] = (byte)(channel >> 24); packet[17] = (byte)(channel >> 16); packet[18] = (byte)(channel >> 8); packet[19] = (byte)channel;
            return packet;
        }

        public void Dispose()
        {
            _stopped = true;
            _listener.Stop();
            lock (_clients)
            {
                foreach (var client in _clients) client.Close();
            }
        }
    }

    public static class Program
    {
        /// <summary>ElrevexSvr.exe [port [user password]]: serves until Enter is pressed (port 554, admin/admin by default).</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 554;
            using (var server = args.Length > 2 ? new RtspStandInServer(port, args[1], args[2]) : new RtspStandInServer(port))
            {
                Console.WriteLine("Elrevex SVR RTSP stand-in listening on 127.0.0.1:{0}", server.Port);
                Console.ReadLine();
            }
        }
    }
}
