// Stand-in of an EverFocus MV3000-family recorder: `EverFocusSdk.exe <port> [user] [password]` serves its XML
// pages on http://127.0.0.1:<port>/ until a `quit` line on standard input.
using System;

namespace EverFocusSdk
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: EverFocusSdk.exe <port> [user] [password]");
                return;
            }
            using (Mv3PlusRecorderStandIn recorder = new Mv3PlusRecorderStandIn(int.Parse(args[0])))
            {
                if (args.Length > 2)
                {
                    recorder.User = args[1];
                    recorder.Password = args[2];
                }
                recorder.Start();
                Console.WriteLine("MV3000 stand-in listening on http://127.0.0.1:{0}/", recorder.Port);
                string line;
                while ((line = Console.ReadLine()) != null && line != "quit")
                {
                }
            }
        }
    }
}
