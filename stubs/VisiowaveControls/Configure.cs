// Stand-in of the Visiowave configuration API (UltraViewEVP.Configuration.VWConfigure): reads and writes the
// configuration XML of the in-process Tvn40Recorder at the given host, and computes recording time lengths.
using System;
using System.Xml;
using VisiowaveControls;

namespace UltraViewEVP.Configuration
{
    public class VWError
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    public class VWConfigure : IDisposable
    {
        private Tvn40Recorder _recorder;
        private VWError _lastError = new VWError { Message = string.Empty };

        public int Timeout { get; set; }
        public bool IsConnected => _recorder != null;

        /// <summary>server is "host" or "host?tunnelport=n".</summary>
        public bool Connect(string server)
        {
            _recorder = Tvn40Recorder.Find(server);
            if (_recorder == null)
                _lastError = new VWError { Code = 1, Message = "Cannot connect to " + server };
            return _recorder != null;
        }

        public void Disconnect()
        {
            _recorder = null;
        }

        public string GetConfiguration(out string error)
        {
            error = _recorder == null ? "Not connected" : string.Empty;
            return _recorder == null ? string.Empty : _recorder.Configuration;
        }

        /// <summary>Accepts well-formed XML whose root is VisioWaveConfiguration; anything else is refused.</summary>
        public bool SetConfiguration(string xml, out string error)
        {
            error = string.Empty;
            try
            {
                if (_recorder == null)
                    throw new InvalidOperationException("Not connected");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                if (doc.DocumentElement.Name != "VisioWaveConfiguration")
                    throw new FormatException("Root element is " + doc.DocumentElement.Name);
                _recorder.Configuration = xml;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                _lastError = new VWError { Code = 2, Message = ex.Message };
                return false;
            }
        }

        public VWError GetLastError()
        {
            return _lastError;
        }

        /// <summary>Minutes of video a storage of storageCapacity megabytes holds at bitrate kbit/s.</summary>
        public int GetTimeLength(string manufacturer, int bitrate, int width, int height, int storageCapacity, string codec)
        {
            if (bitrate <= 0)
                return 0;
            return (int)((long)storageCapacity * 8 * 1000 / bitrate / 60);
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
