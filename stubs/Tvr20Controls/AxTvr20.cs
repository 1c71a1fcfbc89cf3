// Stand-in of AxTVR20Lib.AxTvr20 (the TVR20 live-view ActiveX control): keeps the stream it was told to show
// (recorder address, port, stream id) and its display settings; renders nothing. A snapshot is a blank
// picture, and only while a stream is open.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AxTVR20Lib
{
    public class AxTvr20 : Control, ISupportInitialize
    {
        private const int ConnectionLost = 33;

        public AxHost.State OcxState { get; set; }

        public event _Tvr20Events_EventMsgEventHandler EventMsg;

        public string StreamAddress { get; private set; }
        public int StreamPort { get; private set; }
        public string StreamId { get; private set; }
        public bool IsStreaming { get; private set; }
        public int DisplayMode { get; private set; }
        public Dictionary<int, short> CameraMap { get; private set; }
        public int Volume { get; private set; }
        public int CovertMask { get; private set; }
        public int FitScreen { get; private set; }

        public AxTvr20()
        {
            CameraMap = new Dictionary<int, short>();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Opens the stream the recorder registered; a stream id the recorder did not give ("-1" or empty)
        /// loses the connection at once.
        /// </summary>
        public void LiveStream(string address, int port, string streamId, int channel, string clientId)
        {
            StreamAddress = address;
            StreamPort = port;
            StreamId = streamId;
            IsStreaming = !string.IsNullOrEmpty(streamId) && streamId != "-1";
            if (!IsStreaming && EventMsg != null)
                EventMsg(this, new _Tvr20Events_EventMsgEvent(ConnectionLost));
        }

        public void Logout()
        {
            IsStreaming = false;
            StreamId = null;
        }

        public void SetDisplayMode(int mode)
        {
            DisplayMode = mode;
        }

        public void SetCameraMap(int window, short camera)
        {
            CameraMap[window] = camera;
        }

        public void SetVolume(int volume)
        {
            Volume = volume;
        }

        public void SetCovertMask(int mask)
        {
            CovertMask = mask;
        }

        public void SetFitScreen(int fit)
        {
            FitScreen = fit;
        }

        /// <summary>
        /// Saves the picture of a window as a JPEG file: 0 on success, -1 without a stream.
        /// </summary>
        public int OnButtonJpgEx(int window, string fileName)
        {
            if (!IsStreaming)
                return -1;
            using (Bitmap picture = new Bitmap(16, 16))
                picture.Save(fileName, ImageFormat.Jpeg);
            return 0;
        }
    }

    public delegate void _Tvr20Events_EventMsgEventHandler(object sender, _Tvr20Events_EventMsgEvent e);

    public class _Tvr20Events_EventMsgEvent
    {
        public int msgCode;

        public _Tvr20Events_EventMsgEvent(int msgCode)
        {
            this.msgCode = msgCode;
        }
    }
}
