// Stand-in of the Visiowave video display ActiveX control (AxXVWDISPLAYLib.AxVWDisplay): a plain Control that
// keeps its stream URLs, connection state, play position, rate and zoom window. It renders nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AxXVWDISPLAYLib
{
    public class _IVWDisplayEvents_FirstFrameEvent { public int lStreamId; }
    public class _IVWDisplayEvents_FrameEvent { public int lStreamId; public string bstrTimestamp; }
    public class _IVWDisplayEvents_MouseWheelEvent { public short sFlag; public short sRot; public int lxPos; public int lyPos; }
    public class _IVWDisplayEvents_StreamUpEvent { public int lStreamId; public short sType; public int lSynthType; }
    public class _IVWDisplayEvents_StreamDownEvent { public int lStreamId; public short sType; public int lSynthType; }

    public delegate void _IVWDisplayEvents_FirstFrameEventHandler(object sender, _IVWDisplayEvents_FirstFrameEvent e);
    public delegate void _IVWDisplayEvents_FrameEventHandler(object sender, _IVWDisplayEvents_FrameEvent e);
    public delegate void _IVWDisplayEvents_MouseWheelEventHandler(object sender, _IVWDisplayEvents_MouseWheelEvent e);
    public delegate void _IVWDisplayEvents_StreamUpEventHandler(object sender, _IVWDisplayEvents_StreamUpEvent e);
    public delegate void _IVWDisplayEvents_StreamDownEventHandler(object sender, _IVWDisplayEvents_StreamDownEvent e);

    /// <summary>
    /// In this stub the class derives from Control, whereas a wrapper generated by the Windows
    /// Forms ActiveX importer (aximp) derives from AxHost and hosts a registered COM control, so
    /// here no CLSID, OcxState or COM registration takes part and every member works on the
    /// dictionaries and properties below.
    /// </summary>
    public class AxVWDisplay : Control
    {
        private readonly Dictionary<int, string> _urls = new Dictionary<int, string>();
        private readonly Dictionary<int, int> _connected = new Dictionary<int, int>();
        private readonly Dictionary<int, float> _times = new Dictionary<int, float>();
        private readonly Dictionary<int, float> _rates = new Dictionary<int, float>();

        public event _IVWDisplayEvents_FirstFrameEventHandler FirstFrame;
        public event _IVWDisplayEvents_FrameEventHandler Frame;
        public event _IVWDisplayEvents_MouseWheelEventHandler MouseWheelEvent;
        public event _IVWDisplayEvents_StreamUpEventHandler StreamUp;
        public event _IVWDisplayEvents_StreamDownEventHandler StreamDown;

        public int AspectRatio { get; set; }
        public int DecoderSize { get; set; }
        public float ZoomLeft { get; set; }
        public float ZoomTop { get; set; }
        public float ZoomRight { get; set; } = 100;
        public float ZoomBottom { get; set; } = 100;
        public string Picture { get; private set; }

        public int SetURL(int streamId, string url) { _urls[streamId] = url; return 0; }
        public string GetURL(int streamId) { string url; return _urls.TryGetValue(streamId, out url) ? url : string.Empty; }

        public void Connect(int streamId, int mode, int timeout)
        {
            _connected[streamId] = _urls.ContainsKey(streamId) ? 2 : 0;
            if (_connected[streamId] == 2)
                StreamUp?.Invoke(this, new _IVWDisplayEvents_StreamUpEvent { lStreamId = streamId });
        }

        public void Disconnect(int streamId)
        {
            _connected[streamId] = 0;
            StreamDown?.Invoke(this, new _IVWDisplayEvents_StreamDownEvent { lStreamId = streamId });
        }

        public int GetConnectionStatus(int streamId) { int status; return _connected.TryGetValue(streamId, out status) ? status : 0; }

        /// <summary>Port of the stream URL (host:port).</summary>
        public int GetPort(int streamId)
        {
            Uri uri;
            return Uri.TryCreate(GetURL(streamId), UriKind.Absolute, out uri) ? uri.Port : -1;
        }

        public void SeekTime(int streamId, float time) { _times[streamId] = time; }
        public float GetTime(int streamId) { float time; return _times.TryGetValue(streamId, out time) ? time : 0; }
        public void Pause(int streamId) { _rates[streamId] = 0; }
        public void Resume(int streamId) { _rates[streamId] = 1; }
        public void SetPlayBackRate(int streamId, float rate) { _rates[streamId] = rate; }
        public void Step(int streamId) { _times[streamId] = GetTime(streamId) + 1f / 30; }
        public void FreezeEventId(int eventId, int freeze) { }
        public void LoadPicture(int streamId, string url) { Picture = url; }

        /// <summary>Writes a blank frame as the capture file (the display renders nothing).</summary>
        public void CaptureScreen(string path, string fileName, string format, int bits)
        {
            using (var bitmap = new System.Drawing.Bitmap(16, 16))
                bitmap.Save(System.IO.Path.Combine(path, fileName), System.Drawing.Imaging.ImageFormat.Bmp);
        }
    }
}
