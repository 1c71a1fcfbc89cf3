using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fenvobex.Elrevex.TruAccess.VideoActivexControl;
using Xunit;

namespace VideoActivexControl.Tests
{
    /// <summary>
    /// One window thread for every test class of the control: the HAL of the shared devices raises its events on the
    /// thread that made it.
    /// </summary>
    [CollectionDefinition("VideoActivex")]
    public class VideoActivexCollection : ICollectionFixture<UiThread>
    {
    }

    /// <summary>
    /// The control as the web page calls it on a Hikvision TVR60, a recorder of the SDK stand-in (stubs/HikvisionSdk).
    /// </summary>
    [Collection("VideoActivex")]
    public class HikvisionRecorderTests : IDisposable
    {
        private const string Sdk = "TruVNetSDK.dll";
        [DllImport(Sdk)] private static extern void HIKSTUB_Reset();
        [DllImport(Sdk)] private static extern int HIKSTUB_AddDevice(string ip, int port, string user, string password, string serial, int channels, int alarmInputs, int alarmOutputs);
        [DllImport(Sdk)] private static extern int HIKSTUB_AddIpChannel(int device, string ip, int port, string user, string password);
        [DllImport(Sdk)] private static extern int HIKSTUB_AddRecording(int device, int channel, long start, long stop, string name, int locked);
        [DllImport(Sdk)] private static extern void HIKSTUB_GetLastPtz(out int command, out int stop, out int speed, out int presetCommand, out int presetIndex);

        private readonly UiThread _ui;
        private readonly VideoActivex _control;
        private readonly int _port;
        private readonly int _recorder;
        private readonly DateTime _recorded = DateTime.Now.Date.AddDays(-1).AddHours(10);

        public HikvisionRecorderTests(UiThread ui)
        {
            _ui = ui;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HIKSTUB_Reset();
            _recorder = HIKSTUB_AddDevice("127.0.0.1", _port, "admin", "1234", "TVR6016STANDIN", 16, 0, 0);
            _control = _ui.Run(() => { VideoActivex control = new VideoActivex(); _ui.Form.Controls.Add(control); control.SetCurrentLanguage("en-US"); return control; });
        }

        public void Dispose()
        {
            _ui.Run(() => { _ui.Form.Controls.Clear(); _control.Dispose(); return 0; });
        }

        private int Start(string password, string startDate = "", int channel = 1)
        {
            return _ui.Run(() => _control.StartConnection("127.0.0.1", _port, channel, "admin", password, "Tvr60", startDate, "High"));
        }

        /// <summary>An hour recorded from 10:00 yesterday (the recorder's clock) on an SDK channel; the control's start date into it.</summary>
        private string Record(int channel)
        {
            long start = (long)(_recorded - new DateTime(1970, 1, 1)).TotalSeconds;
            HIKSTUB_AddRecording(_recorder, channel, start, start + 3600, "ch" + channel + ".mp4", 0);
            return _recorded.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private string State()
        {
            return _ui.Run(() => ((ToolStrip)_control.Controls.Find("toolStrip", true).Single()).Items["tslState"].Text);
        }

        [Fact]
        public void Tvr60RefusesAWrongPasswordShowsLiveWithTheRecorderClockAndPansTheDome()
        {
            Assert.Equal(VideoActivex.ErrorCode90002, Start("wrong"));
            DateTime before = DateTime.UtcNow.AddSeconds(-2);
            Assert.Equal(VideoActivex.Success, Start("1234", DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd HH:mm:ss")));   // nothing recorded: it stays live

            Assert.Equal("State: Live", State());
            // The recorder's clock (the stand-in's reads UTC), as the window's culture writes it.
            Assert.InRange(_ui.Run(() => DateTime.Parse(_control.Controls.Find("labelVideoTime", true).Single().Text)), before, DateTime.UtcNow.AddSeconds(1));
            _ui.Run(() =>
            {
                _control.SetPermissions("PTZ");
                ToolStripItem left = ((ToolStrip)_control.Controls.Find("tsPanTiltZoom", true).Single()).Items["tsbLeft"];
                typeof(ToolStripItem).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(left, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                return 0;
            });
            int command, stop, speed, presetCommand, presetIndex;
            HIKSTUB_GetLastPtz(out command, out stop, out speed, out presetCommand, out presetIndex);
            Assert.Equal(23, command);   // PAN_LEFT, started
            Assert.Equal(0, stop);
        }

        [Fact]
        public void Tvr60ChannelTwoPlaysCameraTwo()
        {
            // Only channel 2 recorded then: the playback plays when channel 2 is camera 2.
            string startDate = Record(2);

            Assert.Equal(VideoActivex.Success, Start("1234", startDate, 2));

            Assert.Equal("State: PlaybackPlaying", State());
        }

        [Fact]
        public void Tvr60WithAnIpCameraConnectsItsChannelAfterTheAnalogOnes()
        {
            // The IP camera is on SDK channel 33: the control's channel 16, after analog cameras 1-15 (the 16th is the V-Stream).
            HIKSTUB_AddIpChannel(_recorder, "127.0.0.5", 80, "admin", "1234");
            string startDate = Record(33);

            Assert.Equal(VideoActivex.Success, Start("1234", startDate, 16));

            Assert.Equal("State: PlaybackPlaying", State());
        }
    }
}
