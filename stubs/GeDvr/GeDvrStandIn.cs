// Stand-in for a GE recorder of the legacy (DVMRe CT/CS-CD/eZT, StoreSafe, DSR, DVSe, MV3) and Symphony
// (DEC 1/4/16, SymSafe) families, reached by FenvoBex.Hal.Vendors.GE over the GE socket protocol on
// 127.0.0.1. Every message is 0xFF 0xFF, class, type, data length (4 bytes, network order), data; a request
// of class c is answered with class c + 100. It keeps a password, camera titles, recordings made for the
// test, alarms it can raise and the PTZ commands it got, and answers from them; it renders nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GeDvr
{
    /// <summary>
    /// A recording of one camera held by the stand-in.
    /// </summary>
    public class Recording
    {
        public int Camera;
        public DateTime Start;
        public DateTime End;
        public bool Alarm;
        public bool Motion;
        public bool Event;
    }

    public class GeDvrStandIn : IDisposable
    {
        private static readonly DateTime BaseDate = new DateTime(1960, 1, 1);
        public const byte SymDec1 = 0x80, SymDec4 = 0x81, SymDec16 = 0x85, SymSafe = 0x87, Mv3 = 0x40;
        /// <summary>Seconds of recording a 2 MB block of the volume holds.</summary>
        public const int BlockSeconds = 10;
        private const int BlockSize = 2 * 1024 * 1024;

        private readonly object _lock = new object();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private TcpListener _listener;
        private Thread _acceptThread;
        private volatile bool _stopping;
        private readonly List<int> _pendingAlarms = new List<int>();

        public GeDvrStandIn(int port, byte unitId, string model, int cameras)
        {
            Port = port;
            UnitId = unitId;
            Model = model;
            for (int i = 0; i < cameras; i++)
                CameraTitles.Add("CAM" + (i + 1));
        }

        public int Port { get; private set; }
        public byte UnitId { get; private set; }
        public string Model { get; private set; }
        public string Password = "1234";
        public readonly List<string> CameraTitles = new List<string>();
        public readonly List<Recording> Recordings = new List<Recording>();
        public readonly List<string> PtzCommands = new List<string>();
        /// <summary>Cameras in video loss, bit n = camera n.</summary>
        public int VideoLossMask;
        /// <summary>Connection requests answered so far, by priority.</summary>
        public readonly List<int> Connections = new List<int>();

        private bool IsSymphony
        {
            get { return UnitId >= 0x80; }
        }

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Loopback, Port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _acceptThread = new Thread(Accept) { IsBackground = true, Name = "GE DVR stand-in" };
            _acceptThread.Start();
        }

        public void Dispose()
        {
            _stopping = true;
            if (_listener != null)
                _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                    client.Close();
                _clients.Clear();
            }
        }

        /// <summary>
        /// Raises an alarm on a camera and tells the client listening on the notification port, which
        /// then connects back to this device to read the unit state and the alarm history.
        /// </summary>
        public void RaiseAlarm(int camera, int notificationPort)
        {
            lock (_lock)
                _pendingAlarms.Add(camera);
            TcpClient client = new TcpClient();
            client.Connect(IPAddress.Loopback, notificationPort);
            new Thread(() => { Thread.Sleep(5000); client.Close(); }) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (!_stopping)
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
                lock (_clients)
                    _clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "GE DVR stand-in connection" }.Start();
            }
        }

        /// <summary>
        /// What one connection has asked for: its priority, live or playback mode, the cameras it
        /// shows, the playback read pointer and the Symphony streams it opened.
        /// </summary>
        private class Session
        {
            public int Priority;
            public bool Live;
            public int CameraMask;
            public int NextCamera;
            public DateTime ReadPointer;
            public readonly Dictionary<int, DateTime> PlaybackStreams = new Dictionary<int, DateTime>();
            public readonly HashSet<int> LiveStreams = new HashSet<int>();
        }

        private void Serve(TcpClient client)
        {
            Session session = new Session();
            try
            {
                NetworkStream stream = client.GetStream();
                while (!_stopping)
                {
                    byte[] header = ReadExactly(stream, 8);
                    if (header == null || header[0] != 0xFF || header[1] != 0xFF)
                        return;
                    byte[] data = ReadExactly(stream, ReadInt(header, 4));
                    if (data == null)
                        return;
                    byte[] reply = Answer(session, header[2], header[3], data);
                    if (reply != null)
                    {
                        stream.Write(reply, 0, reply.Length);
                        stream.Flush();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
            }
        }

        private byte[] Answer(Session session, byte messageClass, byte messageType, byte[] data)
        {
            lock (_lock)
            {
                switch (messageClass)
                {
                    case 5:
                        return messageType == 0 ? Handshake(session, data) : Message(105, 1, IsSymphony ? SymStatus() : LegacyStatus());
                    case 4:
                        return Message(104, 30, Titles());
                    case 3:
                        return LiveControl(session, messageType, data);
                    case 1:
                        return Image(session, messageType, data);
                    case 11:
                        return Message(111, 0);
                    case 0:
                        return messageType == 0 ? Message(100, 0, MiniHeaders()) : Message(100, 1, MidiHeaders());
                    case 10:
                        return messageType == 0 ? Message(110, 0, VolumeInfo()) : Message(110, 1, MiniHeaders());
                    case 6:
                        return messageType == 1 ? Message(106, 1, UnitAction()) : Message(106, 0, AlarmHistory());
                    case 16:
                        return Stream(session, messageType, data);
                    case 17:
                        PtzCommands.Add(string.Format("{0}:{1}:{2}", data[0], data[1], data[2]));
                        return null;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Connection reply: status (1 accepted, 2 invalid password), permissions, number of
        /// connections, unit id. The notification connection (priority 3) sends no password.
        /// </summary>
        private byte[] Handshake(Session session, byte[] data)
        {
            session.Priority = data.Length > 0 ? data[0] : 0;
            session.Live = session.Priority == 10;
            string password = data.Length > 1 ? Encoding.ASCII.GetString(data, 1, data.Length - 1).TrimEnd('\0') : string.Empty;
            byte status = (byte)(session.Priority == 3 || password == Password ? 1 : 2);
            if (status == 1)
                Connections.Add(session.Priority);
            return Message(105, 0, status, 3, (byte)Connections.Count, UnitId);
        }

        private byte[] LiveControl(Session session, byte messageType, byte[] data)
        {
            switch (messageType)
            {
                case 0:
                    session.Live = true;
                    return null;
                case 1:
                    session.Live = false;
                    return null;
                case 3:
                    return Message(103, 3);
                case 4:
                case 5:
                    session.CameraMask = ReadInt(data, 0);
                    return null;
                case 6:
                    session.ReadPointer = BaseDate.AddSeconds((uint)ReadInt(data, 0));
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Next image: live, of the next camera shown; in playback, of the first shown camera
        /// recorded at the read pointer, which then moves one second forward (or back).
        /// </summary>
        private byte[] Image(Session session, byte messageType, byte[] data)
        {
            bool csCd = messageType == 1;
            if (messageType == 101)
                return Message(101, 101, Block(data.Length >= 4 ? (uint)ReadInt(data, 0) : 0));
            int mask = session.CameraMask == 0 && data.Length > 0 && data[0] < CameraTitles.Count ? 1 << data[0] : session.CameraMask;
            if (session.Live)
            {
                for (int i = 0; i < CameraTitles.Count; i++)
                {
                    int camera = (session.NextCamera + i) % CameraTitles.Count;
                    if ((mask & (1 << camera)) != 0 && (VideoLossMask & (1 << camera)) == 0)
                    {
                        session.NextCamera = camera + 1;
                        return Message(101, (byte)(csCd ? 100 : 102), WaveletImage(camera, DateTime.Now, csCd));
                    }
                }
                return Message(102, 0);
            }
            for (int camera = 0; camera < CameraTitles.Count; camera++)
            {
                if ((mask & (1 << camera)) != 0 && FindRecording(camera, session.ReadPointer) != null)
                {
                    DateTime time = session.ReadPointer;
                    session.ReadPointer = session.ReadPointer.AddSeconds(data.Length > 1 && data[1] == 1 ? -1 : 1);
                    return Message(101, (byte)(csCd ? 100 : 102), WaveletImage(camera, time, csCd));
                }
            }
            return Message(102, 0);
        }

        private Recording FindRecording(int camera, DateTime time)
        {
            foreach (Recording recording in Recordings)
            {
                if (recording.Camera == camera && recording.Start <= time && time <= recording.End)
                    return recording;
            }
            return null;
        }

        /// <summary>
        /// A wavelet image: time at 4..7; position field length (12) at 12..15, name, text and audio
        /// lengths at 16..21 (zero), the position field at 22..33 with the camera number at 32..33
        /// (CS/CD images carry it at 21..22), then the picture bytes.
        /// </summary>
        private static byte[] WaveletImage(int camera, DateTime time, bool csCd)
        {
            byte[] image = new byte[34 + 16];
            WriteInt(image, 4, Seconds(time));
            if (csCd)
            {
                image[21] = (byte)(camera >> 8);
                image[22] = (byte)camera;
            }
            else
            {
                WriteInt(image, 12, 12);
                WriteInt(image, 22, Seconds(time));
                image[32] = (byte)(camera >> 8);
                image[33] = (byte)camera;
            }
            for (int i = 34; i < image.Length; i++)
                image[i] = (byte)(i + camera);
            return image;
        }

        /// <summary>
        /// Symphony streams: open (reply 116/0 with a StreamResponseCode), close, and control; a
        /// "play forward" control is answered with the next block (116/3: camera, time, MPEG bytes).
        /// </summary>
        private byte[] Stream(Session session, byte messageType, byte[] data)
        {
            int camera = data[0];
            if (messageType == 0)
            {
                byte code = 1;
                if (camera >= CameraTitles.Count)
                    code = 4;
                else if ((VideoLossMask & (1 << camera)) != 0)
                    code = 0;
                else if (data[1] == 1)
                {
                    DateTime start = BaseDate.AddSeconds((uint)ReadInt(data, 2));
                    if (FindRecording(camera, start) == null)
                        code = 3;
                    else
                        session.PlaybackStreams[camera] = start;
                }
                else
                    session.LiveStreams.Add(camera);
                return Message(116, 0, code, (byte)camera);
            }
            if (messageType == 1)
            {
                session.LiveStreams.Remove(camera);
                session.PlaybackStreams.Remove(camera);
                return null;
            }
            if (data[1] != 0)
                return null;
            DateTime time;
            if (session.PlaybackStreams.TryGetValue(camera, out time))
            {
                if (FindRecording(camera, time) == null)
                    return Message(116, 2, (byte)camera);
                session.PlaybackStreams[camera] = time.AddSeconds(1);
            }
            else if (session.LiveStreams.Contains(camera))
                time = DateTime.Now;
            else
                return Message(116, 2, (byte)camera);
            byte[] block = new byte[5 + 16];
            block[0] = (byte)camera;
            WriteInt(block, 1, Seconds(time));
            block[5] = 0; block[6] = 0; block[7] = 1; block[8] = 0xB6;
            return Message(116, 3, block);
        }

        private byte[] Titles()
        {
            byte[] titles = new byte[16 * CameraTitles.Count];
            for (int i = 0; i < CameraTitles.Count; i++)
                WriteText(titles, i * 16, CameraTitles[i], 16);
            return titles;
        }

        /// <summary>
        /// One 32-byte clip header per recording: session, start and end time, index, then 16-bit
        /// camera, alarm, event and motion maps at 18, 20, 22 and 28; an MV3 (unit id 0x40) has
        /// 8-bit camera, alarm, video loss and event maps at 27..30 instead.
        /// </summary>
        private byte[] MiniHeaders()
        {
            byte[] headers = new byte[32 * Recordings.Count];
            for (int i = 0; i < Recordings.Count; i++)
            {
                Recording recording = Recordings[i];
                int offset = i * 32;
                int bit = 1 << recording.Camera;
                WriteInt(headers, offset, Seconds(recording.Start));
                WriteInt(headers, offset + 4, Seconds(recording.Start));
                WriteInt(headers, offset + 8, Seconds(recording.End));
                WriteInt(headers, offset + 12, i);
                if (UnitId == Mv3)
                {
                    headers[offset + 27] = (byte)bit;
                    headers[offset + 28] = (byte)(recording.Alarm ? bit : 0);
                    headers[offset + 30] = (byte)(recording.Event ? bit : 0);
                    continue;
                }
                WriteShort(headers, offset + 18, bit);
                WriteShort(headers, offset + 20, recording.Alarm ? bit : 0);
                WriteShort(headers, offset + 22, recording.Event ? bit : 0);
                WriteShort(headers, offset + 28, recording.Motion ? bit : 0);
            }
            return headers;
        }

        /// <summary>
        /// The volume: each recorded span (recordings that overlap or follow on merged, oldest first) is a
        /// session cut into 2 MB blocks of BlockSeconds each, numbered on from the blocks of the sessions before it.
        /// </summary>
        private List<VolumeSession> Volume()
        {
            List<Recording> sorted = new List<Recording>(Recordings);
            sorted.Sort((a, b) => a.Start.CompareTo(b.Start));
            List<VolumeSession> sessions = new List<VolumeSession>();
            foreach (Recording recording in sorted)
            {
                VolumeSession last = sessions.Count > 0 ? sessions[sessions.Count - 1] : null;
                if (last == null || Seconds(recording.Start) > last.End + 1)
                    sessions.Add(last = new VolumeSession { Start = Seconds(recording.Start), End = Seconds(recording.End), FirstBlock = last == null ? 0 : last.FirstBlock + last.Blocks });
                last.End = Math.Max(last.End, Seconds(recording.End));
                last.Flags |= (byte)((recording.Alarm ? 2 : 0) | (recording.Event ? 4 : 0));
            }
            return sessions;
        }

        private class VolumeSession
        {
            public int Start, End, FirstBlock;
            public byte Flags;

            public int Blocks
            {
                get { return (End - Start) / BlockSeconds + 1; }
            }
        }

        /// <summary>
        /// Session headers, 16 bytes each: start time, first block at 4, flags at 8 (bit 1 alarm, 2 event,
        /// 3 normal), last block at 12.
        /// </summary>
        private byte[] MidiHeaders()
        {
            List<VolumeSession> sessions = Volume();
            byte[] headers = new byte[16 * sessions.Count];
            for (int i = 0; i < sessions.Count; i++)
            {
                WriteInt(headers, i * 16, sessions[i].Start);
                WriteInt(headers, i * 16 + 4, sessions[i].FirstBlock);
                headers[i * 16 + 8] = sessions[i].Flags == 0 ? (byte)8 : sessions[i].Flags;
                WriteInt(headers, i * 16 + 12, sessions[i].FirstBlock + sessions[i].Blocks - 1);
            }
            return headers;
        }

        /// <summary>
        /// A 2 MB block of the volume: the images of its seconds, one per recorded camera and second, each
        /// after a 40-byte video header (00 00 01 6A, time at 4, camera at 11, image length at 30); its last
        /// 1024-byte record holds the time of its first and last second at 4 and 8 and the camera titles at
        /// 36 (16 bytes each), and 64 bytes before its end 00 00 01 6D and the same two times. A block past
        /// the volume's end is empty.
        /// </summary>
        private byte[] Block(uint number)
        {
            byte[] block = new byte[BlockSize];
            foreach (VolumeSession session in Volume())
            {
                if (number < session.FirstBlock || number >= session.FirstBlock + session.Blocks)
                    continue;
                int first = session.Start + (int)(number - session.FirstBlock) * BlockSeconds;
                int last = Math.Min(first + BlockSeconds - 1, session.End);
                int offset = 0;
                for (int second = first; second <= last; second++)
                {
                    for (int camera = 0; camera < CameraTitles.Count; camera++)
                    {
                        if (FindRecording(camera, BaseDate.AddSeconds((uint)second)) == null)
                            continue;
                        byte[] image = WaveletImage(camera, BaseDate.AddSeconds((uint)second), false);
                        block[offset + 2] = 1;
                        block[offset + 3] = 0x6A;
                        WriteInt(block, offset + 4, second);
                        block[offset + 11] = (byte)camera;
                        WriteInt(block, offset + 30, image.Length);
                        Array.Copy(image, 0, block, offset + 40, image.Length);
                        offset += 40 + image.Length;
                    }
                }
                WriteInt(block, BlockSize - 1024 + 4, first);
                WriteInt(block, BlockSize - 1024 + 8, last);
                for (int i = 0; i < CameraTitles.Count && i < 8; i++)
                    WriteText(block, BlockSize - 1024 + 36 + i * 16, CameraTitles[i], 16);
                block[BlockSize - 64 + 2] = 1;
                block[BlockSize - 64 + 3] = 0x6D;
                WriteInt(block, BlockSize - 64 + 4, first);
                WriteInt(block, BlockSize - 64 + 8, last);
            }
            return block;
        }

        /// <summary>One volume (12 bytes: blocks, oldest, newest time) and a trailing byte.</summary>
        private byte[] VolumeInfo()
        {
            byte[] info = new byte[13];
            List<VolumeSession> sessions = Volume();
            if (sessions.Count == 0)
                return info;
            VolumeSession last = sessions[sessions.Count - 1];
            WriteInt(info, 0, last.FirstBlock + last.Blocks);
            WriteInt(info, 4, sessions[0].Start);
            WriteInt(info, 8, last.End);
            return info;
        }

        /// <summary>
        /// Unit state: byte 2 is 1 while an alarm is pending, bytes 4..7 are the video loss bits.
        /// </summary>
        private byte[] UnitAction()
        {
            byte[] state = new byte[20];
            state[2] = (byte)(_pendingAlarms.Count > 0 ? 1 : 0);
            Array.Copy(BitConverter.GetBytes(VideoLossMask), 0, state, 4, 4);
            return state;
        }

        /// <summary>
        /// Alarm history: 4 bytes (record length at 2) then one 38-byte record per pending alarm:
        /// camera, title at 2, flags at 33 (1 = alarm), time at 34.
        /// </summary>
        private byte[] AlarmHistory()
        {
            const int recordLength = 38;
            byte[] history = new byte[4 + recordLength * _pendingAlarms.Count];
            history[2] = recordLength;
            for (int i = 0; i < _pendingAlarms.Count; i++)
            {
                int offset = 4 + i * recordLength;
                int camera = _pendingAlarms[i];
                history[offset] = (byte)camera;
                WriteText(history, offset + 2, camera < CameraTitles.Count ? CameraTitles[camera] : string.Empty, 16);
                history[offset + 33] = 1;
                WriteInt(history, offset + 34, Seconds(DateTime.Now));
            }
            _pendingAlarms.Clear();
            return history;
        }

        /// <summary>Legacy status reply (118 bytes, multi-byte fields in network order).</summary>
        private byte[] LegacyStatus()
        {
            byte[] status = new byte[118];
            status[0] = 3;
            status[11] = 1;
            WriteInt(status, 12, 3600);
            WriteInt(status, 29, Seconds(DateTime.Now));
            WriteInt(status, 33, 7200);
            status[39] = 3;
            status[40] = 5;
            WriteShort(status, 41, 2048);
            WriteInt(status, 47, VideoLossMask);
            WriteText(status, 60, Model, 20);
            WriteText(status, 80, "SN-0001", 20);
            byte[] mac = { 0x00, 0x0B, 0x4F, 0x01, 0x02, 0x03 };
            Array.Copy(mac, 0, status, 100, 6);
            status[106] = 1;
            status[107] = (byte)Connections.Count;
            return status;
        }

        /// <summary>Symphony status reply (155 bytes); the camera count is at 99.</summary>
        private byte[] SymStatus()
        {
            byte[] status = new byte[155];
            status[0] = 4;
            status[1] = 1;
            WriteInt(status, 2, 3600);
            WriteInt(status, 19, Seconds(DateTime.Now));
            WriteInt(status, 23, 7200);
            WriteInt(status, 31, 4096);
            WriteInt(status, 39, VideoLossMask);
            WriteText(status, 52, Model, 20);
            WriteText(status, 72, "SN-0001", 20);
            byte[] mac = { 0x00, 0x0B, 0x4F, 0x01, 0x02, 0x03 };
            Array.Copy(mac, 0, status, 92, 6);
            status[99] = (byte)CameraTitles.Count;
            status[104] = (byte)Connections.Count;
            status[149] = 4;
            status[150] = 2;
            status[151] = (byte)'C';
            return status;
        }

        private static byte[] Message(byte messageClass, byte messageType, params byte[] data)
        {
            byte[] message = new byte[8 + data.Length];
            message[0] = 0xFF;
            message[1] = 0xFF;
            message[2] = messageClass;
            message[3] = messageType;
            WriteInt(message, 4, data.Length);
            Array.Copy(data, 0, message, 8, data.Length);
            return message;
        }

        private static int Seconds(DateTime time)
        {
            return (int)(uint)(time - BaseDate).TotalSeconds;
        }

        private static int ReadInt(byte[] data, int offset)
        {
            return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
        }

        private static void WriteInt(byte[] data, int offset, int value)
        {
            data[offset] = (byte)(value >> 24);
            data[offset + 1] = (byte)(value >> 16);
            data[offset + 2] = (byte)(value >> 8);
            data[offset + 3] = (byte)value;
        }

        private static void WriteShort(byte[] data, int offset, int value)
        {
            data[offset] = (byte)(value >> 8);
            data[offset + 1] = (byte)value;
        }

        private static void WriteText(byte[] data, int offset, string text, int length)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(bytes, 0, data, offset, Math.Min(bytes.Length, length));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }
}
