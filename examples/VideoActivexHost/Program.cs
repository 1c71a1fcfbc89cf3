// Example host of the TruAccess video control (part 007): it does the web page's part, which on Linux has no
// browser to run it. It creates the control, sets language and permissions, calls StartConnection against the
// recorder, and offers GotoTimestamp, StopConnection and StartConnection again.
// Usage: VideoActivexHost.exe <ip> <port> <channel> <user> <password> <deviceType> [videoStartDate] [language] [permissions]
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvobex.Elrevex.TruAccess.VideoActivexControl;

namespace VideoActivexHost
{
    /// <summary>
    /// Main refuses to start with fewer than the six connection arguments and otherwise runs one
    /// HostForm, which holds a single video control, a timestamp box and a result label. The form's
    /// Shown handler sets the control's language and permissions, then connects. After that, the
    /// buttons call the same control, and every call reports through Show. StartConnection always
    /// re-reads the stored arguments, so reconnecting uses exactly what was passed on the command
    /// line.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Fewer than six arguments prints the usage line and exits without opening a window;
            // the three optional ones fall back to the defaults given in Arg.
            if (args.Length < 6)
            {
                Console.WriteLine("Usage: VideoActivexHost.exe <ip> <port> <channel> <user> <password> <deviceType> [videoStartDate] [language] [permissions]");
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new HostForm(args));
        }
    }

    class HostForm : Form
    {
        private readonly string[] _args;
        /// <summary>
        /// Created with the form and docked to fill it; the buttons and the Shown handler all act
        /// on this one instance.
        /// </summary>
        private readonly VideoActivex _video = new VideoActivex();
        private readonly TextBox _timestamp = new TextBox();
        private readonly Label _result = new Label();

        public HostForm(string[] args)
        {
            _args = args;
            Text = "VideoActivex host";
            ClientSize = new Size(640, 480);

            FlowLayoutPanel calls = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 60 };
            _timestamp.Width = 150;
            // Prefilled with local time half an hour back, e.g. at 14:00 it reads that day's
            // 13:30:00 in yyyy-MM-dd HH:mm:ss form; GotoTimestamp receives the box's text
            // unchanged.
            _timestamp.Text = DateTime.Now.AddMinutes(-30).ToString("yyyy-MM-dd HH:mm:ss");
            calls.Controls.Add(_timestamp);
            calls.Controls.Add(NewButton("GotoTimestamp", delegate { Show("GotoTimestamp", _video.GotoTimestamp(_timestamp.Text)); }));
            calls.Controls.Add(NewButton("StopConnection", delegate { Show("StopConnection", _video.StopConnection()); }));
            calls.Controls.Add(NewButton("StartConnection", delegate { StartConnection(); }));
            _result.AutoSize = true;
            calls.Controls.Add(_result);

            _video.Dock = DockStyle.Fill;
            Controls.Add(_video);
            Controls.Add(calls);
            // Language and permissions are set before the first StartConnection, which runs only
            // once the window is on screen; the StartConnection button can reconnect later with
            // the same arguments.
            Shown += delegate
            {
                _video.SetCurrentLanguage(Arg(7, "en-US"));
                _video.SetPermissions(Arg(8, "PTZ,Presets"));
                StartConnection();
            };
        }

        /// <summary>
        /// Index is 0-based: with seven arguments, Arg(7, "en-US") gives "en-US" because the length
        /// 7 is not greater than 7.
        /// </summary>
        private string Arg(int index, string fallback)
        {
            return _args.Length > index ? _args[index] : fallback;
        }

        private Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private void StartConnection()
        {
            // Port and channel go through int.Parse, so a non-numeric value throws FormatException
            // here; a missing start date is sent as an empty string, and the last argument is
            // always "High".
            int result = _video.StartConnection(_args[0], int.Parse(_args[1]), int.Parse(_args[2]), _args[3], _args[4], _args[5], Arg(6, string.Empty), "High");
            Show("StartConnection", result);
            // The title is rebuilt after every attempt from the control's own properties, not from
            // the arguments.
            Text = string.Format("VideoActivex {0} - {1}:{2} channel {3}", _video.GetAssemblyVersion(), _video.IPAddress, _video.Port, _video.ChannelNumber);
        }

        private void Show(string call, int result)
        {
            // Each result replaces the previous one in the label and is also written to the
            // console, so a run leaves a line for every call.
            _result.Text = string.Format("{0}: {1} {2}", call, result, _video.GetLastError());
            Console.WriteLine(_result.Text);
        }
    }
}
