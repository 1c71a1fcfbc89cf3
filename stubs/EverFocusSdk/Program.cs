// Stand-in of an EverFocus recorder: `EverFocusSdk.exe mv3000|tvr20 <port> [user] [password]` serves its web pages
// on http://127.0.0.1:<port>/. Lines on standard input: `notify <notificationPort> <code> <channel>` (TVR20) pushes
// a notification to the driver's notification port on 127.0.0.1; `quit` stops.
using System;

namespace EverFocusSdk
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2 || (args[0] != "mv3000" && args[0] != "tvr20"))
            {
                Console.WriteLine("Usage: EverFocusSdk.exe mv3000|tvr20 <port> [user] [password]");
                return;
            }
            int port = int.Parse(args[1]);
            using (EverFocusWebServer recorder = args[0] == "tvr20" ? (EverFocusWebServer)new Tvr20RecorderStandIn(port) : new Mv3PlusRecorderStandIn(port))
            {
                if (args.Length > 3)
                {
                    recorder.User = args[2];
                    recorder.Password = args[3];
                }
                recorder.Start();
                Console.WriteLine("{0} stand-in listening on http://127.0.0.1:{1}/", args[0], recorder.Port);
                string line;
                while ((line = Console.ReadLine()) != null && line != "quit")
                {
                    string[] words = line.Split(' ');
                    Tvr20RecorderStandIn tvr20 = recorder as Tvr20RecorderStandIn;
                    if (tvr20 != null && words.Length == 4 && words[0] == "notify")
                        tvr20.PushNotification(int.Parse(words[1]), int.Parse(words[2]), int.Parse(words[3]), DateTime.Now);
                }
            }
        }
    }
}
