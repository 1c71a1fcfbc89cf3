// Stand-in of a DynaColor TVR30 recorder: `DynaColorClient.exe <port> [user] [password] [tvr31]` serves its HTTP
// commands on http://127.0.0.1:<port>/. Lines on standard input: `alarm <notificationPort> <camera>` pushes an
// alarm to the driver's notification listener on 127.0.0.1; `pos <camera> <text>` takes a POS text line for the
// camera; `quit` stops.
using System;

namespace DynaColorClient
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: DynaColorClient.exe <port> [user] [password] [tvr31]");
                return;
            }
            using (Tvr30StandIn recorder = new Tvr30StandIn(int.Parse(args[0])))
            {
                if (args.Length > 2)
                {
                    recorder.User = args[1];
                    recorder.Password = args[2];
                }
                if (args.Length > 3 && args[3] == "tvr31")
                    recorder.ModelId = Tvr30StandIn.Tvr31ModelId;
                recorder.Start();
                Console.WriteLine("TVR30 stand-in listening on http://127.0.0.1:{0}/", recorder.Port);
                string line;
                while ((line = Console.ReadLine()) != null && line != "quit")
                {
                    string[] words = line.Split(' ');
                    if (words.Length == 3 && words[0] == "alarm")
                        recorder.PushAlarm(int.Parse(words[1]), int.Parse(words[2]));
                    else if (words.Length > 2 && words[0] == "pos")
                        recorder.AddPosLine(int.Parse(words[1]), line.Substring(words[0].Length + words[1].Length + 2));
                }
            }
        }
    }
}
