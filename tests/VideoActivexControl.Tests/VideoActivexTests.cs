using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DynaColorClient;
using Fenvobex.Elrevex.TruAccess.VideoActivexControl;
using Xunit;

namespace VideoActivexControl.Tests
{
    /// <summary>
    /// Runs a window's message loop on its own thread for the test classes: the controls live there, as on
    /// the web page, and the HAL raises its events there.
    /// </summary>
    public sealed class UiThread : IDisposable
    {
        public readonly Form Form;

        public UiThread()
        {
            Form form = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                form = new Form();
                IntPtr handle = form.Handle;
                ready.Set();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            Form = form;
        }

        public T Run<T>(Func<T> call)
        {
            return (T)Form.Invoke(call);
        }

        public void Dispose()
        {
            Form.Invoke(new Action(Form.Close));
        }
    }

    /// <summary>
    /// The control as the web page calls it, against a DynaColor TVR30 recorder stand-in (in-process HTTP server
    /// on a free 127.0.0.1 port, and the Client.dll stand-in).
    /// </summary>
    [Collection("VideoActivex")]
    public class VideoActivexTests : IDisposable
    {
        private readonly UiThread _ui;
        private readonly Tvr30StandIn _recorder = new Tvr30StandIn(0);
        private readonly VideoActivex _control;

        public VideoActivexTests(UiThread ui)
        {
            _ui = ui;
            _recorder.Start();
            _control = NewControl();
        }

        public void Dispose()
        {
            _ui.Run(() => { _ui.Form.Controls.Clear(); _control.Dispose(); return 0; });
            _recorder.Dispose();
        }

        private VideoActivex NewControl()
        {
            return _ui.Run(() =>
            {
                VideoActivex control = new VideoActivex();
                _ui.Form.Controls.Add(control);
                control.SetCurrentLanguage("en-US");
                return control;
            });
        }

        private int Start(VideoActivex control, int channel, string password = "1234", string startDate = "")
        {
            return _ui.Run(() => control.StartConnection("127.0.0.1", _recorder.Port, channel, "admin", password, "Tvr30", startDate, "High"));
        }

        private static string Time(long unixSeconds)
        {
            return new DateTime(1970, 1, 1).AddSeconds(unixSeconds).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private string ToolbarText(VideoActivex control, string item)
        {
            return _ui.Run(() => ((ToolStrip)control.Controls.Find("toolStrip", true).Single()).Items[item].Text);
        }

        private string StatusText(VideoActivex control)
        {
            return _ui.Run(() => control.Controls.Find("lblStatusMessage", true).Single().Text);
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        [Fact]
        public void StartConnectionShowsTheChannelLive()
        {
            Assert.Equal(VideoActivex.Success, Start(_control, 1));

            Assert.Equal("State: Live", ToolbarText(_control, "tslState"));
            Assert.Equal(string.Empty, _ui.Run(() => _control.GetLastError()));
        }

        [Fact]
        public void PlaybackStartsFromTheDate()
        {
            Tvr30StandIn.Recording recording = _recorder.Recordings[2];

            Assert.Equal(VideoActivex.Success, Start(_control, 1, startDate: Time(recording.Start + 60)));

            Assert.Equal("State: PlaybackPlaying", ToolbarText(_control, "tslState"));
            Assert.StartsWith("state=0&time=" + (recording.Start + 60) + "&speed=1&ch=0", _recorder.LastPlayback);
        }

        [Fact]
        public void GotoTimestampPlaysTheRecordingOfTheLiveChannel()
        {
            Tvr30StandIn.Recording recording = _recorder.Recordings[1];
            Start(_control, 2);

            Assert.Equal(VideoActivex.Success, _ui.Run(() => _control.GotoTimestamp(Time(recording.Start + 30))));

            Assert.Equal("State: PlaybackPlaying", ToolbarText(_control, "tslState"));
            Assert.StartsWith("state=0&time=" + (recording.Start + 30) + "&speed=1&ch=1", _recorder.LastPlayback);
        }

        [Fact]
        public void PtzButtonMovesTheDomeOnlyWithThePtzPermission()
        {
            Start(_control, 3);
            ToolStripItem ptz = _ui.Run(() => ((ToolStrip)_control.Controls.Find("toolStrip", true).Single()).Items["tsbPtz"]);
            Assert.False(_ui.Run(() => ptz.Enabled));

            _ui.Run(() => { _control.SetPermissions("Presets,PTZ"); ptz.PerformClick(); return 0; });
            ToolStripItem left = _ui.Run(() => ((ToolStrip)_control.Controls.Find("tsPanTiltZoom", true).Single()).Items["tsbLeft"]);
            _ui.Run(() => { Raise(left, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); return 0; });

            Assert.True(_ui.Run(() => ptz.Enabled && _control.Controls.Find("panTiltZoomControl", true).Single().Visible));
            Assert.StartsWith("type=11&ch=2&speed=4", _recorder.LastDomeCommand);
        }

        [Fact]
        public void WrongPasswordIsReportedByGetLastError()
        {
            Assert.Equal(VideoActivex.ErrorCode90002, Start(_control, 1, password: "wrong"));

            Assert.Equal("Unable to Establish Connection to the Device. Credentials of the selected account is incorrect.", _ui.Run(() => _control.GetLastError()));
            Assert.Equal(_ui.Run(() => _control.GetLastError()), StatusText(_control));
        }

        [Fact]
        public void ChannelWithoutCameraIsRefused()
        {
            Assert.Equal(VideoActivex.ErrorCode90003, Start(_control, 9));

            Assert.Equal("Unable to Establish Connection to the Device. Selected Channel is not configured.", _ui.Run(() => _control.GetLastError()));
        }

        [Fact]
        public void UnknownDeviceTypeIsMissingInformation()
        {
            int result = _ui.Run(() => _control.StartConnection("127.0.0.1", _recorder.Port, 1, "admin", "1234", "Vcr", "", ""));

            Assert.Equal(VideoActivex.ErrorCode90001, result);
            Assert.Equal("Missing Information. Unable to Establish Connection to the Device.", _ui.Run(() => _control.GetLastError()));
        }

        [Fact]
        public void LanguageSwitchChangesTheTextsAndUnknownLanguagesShowEnglish()
        {
            Assert.Equal("No Active Video.", StatusText(_control));

            _ui.Run(() => { _control.SetCurrentLanguage("de-DE"); return 0; });
            string german = StatusText(_control);
            Assert.NotEqual("No Active Video.", german);
            Assert.StartsWith("Wiedergabe: ", ToolbarText(_control, "tslState"));

            _ui.Run(() => { _control.SetCurrentLanguage("fi-FI"); return 0; });
            Assert.Equal("No Active Video.", StatusText(_control));
        }

        [Fact]
        public void CameraShownElsewhereIsHandedOverOnDoubleClick()
        {
            Assert.Equal(VideoActivex.Success, Start(_control, 2));
            VideoActivex second = NewControl();
            try
            {
                Assert.Equal(VideoActivex.ErrorCode90001, Start(second, 2));
                Assert.Equal("Camera is already assigned to another player.", _ui.Run(() => second.GetLastError()));

                _ui.Run(() => { Raise(second.Controls.Find("lblStatusMessage", true).Single(), "OnDoubleClick", EventArgs.Empty); return 0; });

                Assert.Equal("State: Live", ToolbarText(second, "tslState"));
                Assert.Equal("State: Closed", ToolbarText(_control, "tslState"));
            }
            finally
            {
                _ui.Run(() => { second.Dispose(); return 0; });
            }
        }

        private ToolStripItem Item(VideoActivex control, string name)
        {
            return _ui.Run(() => AllToolStrips(control).SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Name == name));
        }

        private static IEnumerable<ToolStrip> AllToolStrips(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is ToolStrip ? new[] { (ToolStrip)c } : new ToolStrip[0]).Concat(AllToolStrips(c)));
        }

        [Fact]
        public void FocusNearAndPresetReachTheDome()
        {
            Start(_control, 3);
            _ui.Run(() => { _control.SetPermissions("Presets,PTZ"); return 0; });

            _ui.Run(() => { Raise(Item(_control, "tsbFocusNear"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); return 0; });
            Assert.StartsWith("type=4&ch=2&", _recorder.LastDomeCommand);

            ToolStripDropDownItem presets = (ToolStripDropDownItem)Item(_control, "tsbPresets");
            _ui.Run(() => { presets.DropDownItems[1].PerformClick(); return 0; });
            Assert.Equal("type=0&ch=2&speed=0&preset=2", _recorder.LastDomeCommand);
        }

        private void Export(VideoActivex control, int duration)
        {
            _ui.Run(() =>
            {
                Item(control, "tsbExport").PerformClick();
                Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls.DateTimePickerControl picker = (Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls.DateTimePickerControl)control.Controls.Find("dateTimePickerControl", true).Single();
                picker.tbPlaybackRecording.Value = duration;
                picker.btnOK.PerformClick();
                return 0;
            });
        }

        private string WaitForMessage(VideoActivex control, string start)
        {
            for (int i = 0; i < 150 && !ToolbarText(control, "tslMessage").StartsWith(start); i++)
                Thread.Sleep(100);
            return ToolbarText(control, "tslMessage");
        }

        [Fact]
        public void ExportFromLiveBeforeTheRecordingsEndFailsWithTheReason()
        {
            Start(_control, 1);

            Export(_control, 0);

            Assert.Equal("Unable to Export Video: No video recording for this time!", WaitForMessage(_control, "Unable"));
            Assert.Equal("Unable to Export Video", _ui.Run(() => _control.GetLastError()));
        }

        [Fact]
        public void ExportFailureAfterStopConnectionNamesTheExportFailure()
        {
            Start(_control, 1);

            Export(_control, 0);
            _ui.Run(() => _control.StopConnection());

            Assert.Equal("Unable to Export Video: No video recording for this time!", WaitForMessage(_control, "Unable"));
        }

        [Fact]
        public void ExportFromPlaybackEndsWithItsMessageThroughStopAndStart()
        {
            Start(_control, 1, startDate: Time(_recorder.Recordings[2].Start + 60));

            Export(_control, 0);
            _ui.Run(() => _control.StopConnection());
            Start(_control, 1);

            Assert.StartsWith("Successfully exported", WaitForMessage(_control, "Successfully exported"));
            _ui.Run(() => _control.StopConnection());
            Start(_control, 1);
            Assert.StartsWith("Successfully exported", ToolbarText(_control, "tslMessage"));
        }

        [Fact]
        public void UnreachableRecorderIsReportedAsNotConnected()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Assert.Equal(VideoActivex.ErrorCode90001, _ui.Run(() => _control.StartConnection("127.0.0.1", closedPort, 1, "admin", "1234", "Tvr30", "", "")));
        }
    }
}
