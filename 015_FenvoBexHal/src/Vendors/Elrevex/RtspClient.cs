/*
 * Speaks RTSP over one TCP connection. Connect opens it and sends OPTIONS; after that, DESCRIBE,
 * SETUP, PLAY, PAUSE and TEARDOWN go out through SendRequest, each numbered by CSeq and read back
 * before the lock is released. Media comes back on the same stream as interleaved frames starting
 * with '$', which ReadPacket hands out one at a time. Frames that arrive while a request waits for
 * its answer are queued and handed out first. Sessions per channel live in _sessions, and a
 * channel must have been set up before the session requests send anything for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// RTSP client of the recorder's streaming server: one TCP connection carrying the requests and, interleaved,
    /// the RTP/RTCP packets of every channel it has set up (video channels, or audio channels for an audio client).
    /// </summary>
    public class RtspClient
    {
        public delegate void RtspLogInfoHandler(string message);

        public event RtspLogInfoHandler RtspLogInfo;

        private readonly Device _device;
        private readonly bool _isAudio;
        private readonly RtspSessions _sessions = new RtspSessions();
        private readonly RtspChannelNumber _channelNumbers = new RtspChannelNumber();
        private readonly object _lock = new object();
        /// <summary>
        /// Frames read by SendRequest while it waits for a response; ReadPacket drains them before
        /// touching the socket, so none is lost or reordered.
        /// </summary>
        private readonly Queue<RtpPacket> _pendingPackets = new Queue<RtpPacket>();
        private TcpClient _tcpClient;
        private NetworkStream _stream;
        /// <summary>
        /// CSeq of the last request, raised before each send, so the OPTIONS from the first Connect
        /// carries CSeq 1; Disconnect does not reset it.
        /// </summary>
        private int _sequenceNumber;

        public RtspClient(Device device, bool isAudio)
        {
            _device = device;
            _isAudio = isAudio;
        }

        public bool IsAudioChannel { get { return _isAudio; } }

        public bool IsConnected { get { return _tcpClient != null && _tcpClient.Connected; } }

        /// <summary>
        /// Raised only through IncrementTotalPacketsLost; nothing in this class detects loss
        /// itself.
        /// </summary>
        public int TotalPacketsLost { get; private set; }

        public void Connect()
        {
            lock (_lock)
            {
                // A device port of 0 or less falls back to SvrDriver.DefaultRtpPort.
                int port = _device.Port > 0 ? _device.Port : SvrDriver.DefaultRtpPort;
                _tcpClient = new TcpClient();
                _tcpClient.Connect(_device.Address, port);
                _stream = _tcpClient.GetStream();
                // A blocking read gives up after 10 seconds with an IOException, so a silent
                // server cannot stall a request indefinitely.
                _stream.ReadTimeout = 10000;
                // Sent under _lock already held: SendRequest takes no lock, so each caller must
                // hold it.
                SendRequest("OPTIONS", string.Format("rtsp://{0}/", _device.Address), false, null);
            }
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                if (_tcpClient == null) return;
                _tcpClient.Close();
                _tcpClient = null;
                _stream = null;
                // Queued frames belong to the closed connection and are dropped; the sessions in
                // _sessions are kept.
                _pendingPackets.Clear();
            }
        }

        /// <summary>The SDP description of the stream at the uri.</summary>
        public string GetDescription(int channelNumber, string uri, bool needsAuthorization)
        {
            lock (_lock)
            {
                return SendRequest("DESCRIBE", uri, needsAuthorization, "Accept: application/sdp\r\n").Body;
            }
        }

        public void Setup(int channelNumber, string uri, bool isLive, bool needsAuthorization, bool isAudio)
        {
            // Each channel gets an interleaved pair, RTP on this number and RTCP on the next;
            // ReadInterleavedPacket treats even numbers as RTP, so the first of the pair needs to
            // be even.
            int interleaved = isAudio ? _channelNumbers.GetInterleavedAudioChannelNumber(channelNumber)
                                      : _channelNumbers.GetInterleavedVideoChannelNumber(channelNumber);
            string track = isAudio ? "audio" : "video";
            lock (_lock)
            {
                // SETUP goes to the track URI, uri + "/video" or uri + "/audio"; with interleaved
                // 2 the transport header asks for 2-3.
                var response = SendRequest("SETUP", uri + "/" + track, needsAuthorization,
                    string.Format("Transport: RTP/AVP/TCP;unicast;interleaved={0}-{1}\r\n", interleaved, interleaved + 1));
                // A Session header may carry parameters after a semicolon, such as a timeout; only
                // the id before it is kept for later requests.
                string sessionId = response.Header.SessionId.Split(';')[0];
                // Removing first lets a repeated SETUP on a channel replace its old session.
                _sessions.Remove(channelNumber);
                _sessions.Add(channelNumber, sessionId, uri, isLive);
            }
        }

        public void Play(int channelNumber, string uri, VideoRenderer videoRenderer, float speed, bool isLive)
        {
            // Range npt=0- asks for the stream from its start, and the invariant culture sends a
            // speed of 1.5 as "1.5", never "1,5".
            SendSessionRequest("PLAY", channelNumber, uri, string.Format("Range: npt=0-\r\nScale: {0}\r\n", speed.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            _sessions.SetPaused(channelNumber, false);
        }

        public void Unpause(int channelNumber, string uri, VideoRenderer videoRenderer, float speed, bool isLive)
        {
            Play(channelNumber, uri, videoRenderer, speed, isLive);
        }

        public void Pause(int channelNumber, string uri)
        {
            SendSessionRequest("PAUSE", channelNumber, uri, null);
            _sessions.SetPaused(channelNumber, true);
        }

        /// <summary>Asks the server to stop sending, without pausing the channel here.</summary>
        public void PauseSender(int channelNumber, string uri)
        {
            // Same request as Pause, but the local paused flag is left alone, so IsPaused keeps
            // its previous answer.
            SendSessionRequest("PAUSE", channelNumber, uri, null);
        }

        /// <summary>Asks the server to send again, without changing the channel here.</summary>
        public void ResumeSender(int channelNumber, string uri, float speed, bool isLive)
        {
            // Unlike Play, no Range header is sent, so by RTSP rules the server continues from
            // where it stopped.
            SendSessionRequest("PLAY", channelNumber, uri, string.Format("Scale: {0}\r\n", speed.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public void Stop(int channelNumber, string uri)
        {
            SendSessionRequest("TEARDOWN", channelNumber, uri, null);
            // Runs only after TEARDOWN succeeded; if the request throws, the session stays
            // recorded.
            _sessions.Remove(channelNumber);
        }

        public bool IsPaused(int channelNumber)
        {
            // A channel without a session counts as not paused.
            return _sessions.ContainsChannel(channelNumber) && _sessions.GetPaused(channelNumber);
        }

        public DateTime GetVideoDateTime(int channelNumber)
        {
            return _sessions.GetVideoDateTime(channelNumber);
        }

        public void SetVideoDateTime(int channelNumber, DateTime videoDateTime)
        {
            _sessions.SetVideoDateTime(channelNumber, videoDateTime);
        }

        public void IncrementTotalPacketsLost()
        {
            TotalPacketsLost++;
        }

        /// <summary>
        /// The next RTP/RTCP packet received; null when none is waiting.
        /// </summary>
        public RtpPacket ReadPacket()
        {
            lock (_lock)
            {
                // Frames queued by SendRequest come first, keeping arrival order.
                if (_pendingPackets.Count > 0) return _pendingPackets.Dequeue();
                // DataAvailable keeps the call from blocking when nothing waits; once a '$' is
                // read, the rest of the frame is read blocking.
                if (_stream == null || !_stream.DataAvailable) return null;

                int first = _stream.ReadByte();
                // Between requests only interleaved frames are expected; any other byte ends
                // reading with an IOException that carries its value.
                if (first != '$')
                {
                    throw new IOException(string.Format("Unexpected data from the RTSP server ({0})", first));
                }
                return ReadInterleavedPacket();
            }
        }

        public bool IsAudioConfiguredOnChannel(string sdp)
        {
            // A plain substring test: true when an audio media line appears anywhere in the
            // description.
            return sdp.Contains("m=audio");
        }

        /// <summary>
        /// The dynamic payload types (96 and up) of the description's a=rtpmap lines.
        /// </summary>
        public SvrInterop.DynamicPayloadTypes GetDynamicPayloadTypes(string sdp)
        {
            var payloadTypes = new SvrInterop.DynamicPayloadTypes();
            foreach (Match match in Regex.Matches(sdp, @"a=rtpmap:(\d+) ([^/\r\n]+)"))
            {
                int payloadType = int.Parse(match.Groups[1].Value);
                // Static types below 96 are skipped, and once the fixed-size arrays are full later
                // lines are ignored; "a=rtpmap:96 H264/90000" adds payload type 96 with name H264.
                if (payloadType < 96 || payloadTypes.PayloadTypeCount == payloadTypes.PayloadType.Length) continue;
                payloadTypes.PayloadType[payloadTypes.PayloadTypeCount] = payloadType;
                payloadTypes.EncodingName[payloadTypes.PayloadTypeCount] = match.Groups[2].Value;
                payloadTypes.PayloadTypeCount++;
            }
            return payloadTypes;
        }

        private void SendSessionRequest(string method, int channelNumber, string uri, string headers)
        {
            lock (_lock)
            {
                // Without a session for the channel nothing is sent and no error is raised.
                if (!_sessions.ContainsChannel(channelNumber)) return;
                // Session requests never send Authorization; a null headers value adds nothing
                // after the Session line.
                SendRequest(method, uri, false, "Session: " + _sessions.GetSessionId(channelNumber) + "\r\n" + headers);
            }
        }

        private class Response
        {
            public RtspResponseHeader Header;
            public string Body;
        }

        private Response SendRequest(string method, string uri, bool needsAuthorization, string headers)
        {
            if (_stream == null) throw new InvalidOperationException("Not connected to the RTSP server");

            var request = new StringBuilder();
            // CSeq is taken under the caller's lock, so numbers are unique and rise by one per
            // request.
            request.AppendFormat("{0} {1} RTSP/1.0\r\nCSeq: {2}\r\n", method, uri, ++_sequenceNumber);
            if (needsAuthorization)
            {
                // Basic authorization: user:password as UTF-8, Base64-encoded, added to each
                // request that asks for it.
                string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(_device.UserName + ":" + _device.Password));
                request.AppendFormat("Authorization: Basic {0}\r\n", credentials);
            }
            // Extra headers must each end in CRLF; the empty line after them closes the request.
            request.Append(headers);
            request.Append("\r\n");
            byte[] bytes = Encoding.UTF8.GetBytes(request.ToString());
            _stream.Write(bytes, 0, bytes.Length);
            Log(method + " " + uri);

            // Packets of channels already playing can arrive before the response: keep them for ReadPacket.
            int first;
            while ((first = _stream.ReadByte()) == '$')
            {
                _pendingPackets.Enqueue(ReadInterleavedPacket());
            }
            // ReadByte returns -1 once the server has closed the stream.
            if (first < 0) throw new IOException("The RTSP server closed the connection");

            var header = new RtspResponseHeader(_stream);
            var response = new Response { Header = header, Body = string.Empty };
            // The body is read in full before the status check, so even a failed request leaves
            // the stream at the start of the next message.
            if (header.ContentLength > 0)
            {
                response.Body = Encoding.UTF8.GetString(ReadExactly(header.ContentLength));
            }
            if (header.StatusCode != HttpStatusCode.OK)
            {
                // Any status other than 200 throws with the numeric code, for example 401 when
                // credentials are missing or rejected.
                throw new Exception(string.Format("RTSP {0} failed ({1})", method, (int)header.StatusCode));
            }
            return response;
        }

        private RtpPacket ReadInterleavedPacket()
        {
            byte[] prefix = ReadExactly(3);
            int interleaved = prefix[0];
            // The length is a big-endian 16-bit value: bytes 0x01 0x2C give 300.
            int length = (prefix[1] << 8) | prefix[2];
            var packet = new RtpPacket();
            packet.Data = ReadExactly(length);
            packet.ChannelNumber = _channelNumbers.GetChannelNumber(interleaved);
            // Even interleaved numbers are RTP and odd ones RTCP; audio or video comes from the
            // kind of client, not from the packet.
            bool isRtp = interleaved % 2 == 0;
            if (_isAudio)
                packet.Type = isRtp ? RtpPacketType.RtpAudio : RtpPacketType.RtcpAudio;
            else
                packet.Type = isRtp ? RtpPacketType.RtpVideo : RtpPacketType.RtcpVideo;
            return packet;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = _stream.Read(buffer, offset, count - offset);
                // Read returning 0 means the server closed the connection; the loop never returns
                // a short buffer.
                if (read <= 0) throw new IOException("The RTSP server closed the connection");
                offset += read;
            }
            return buffer;
        }

        private void Log(string message)
        {
            // Only the method and URI reach the handler, never headers or credentials.
            if (RtspLogInfo != null) RtspLogInfo(message);
        }
    }
}
