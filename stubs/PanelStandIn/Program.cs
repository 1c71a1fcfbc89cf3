// Stand-in of the access-control panel: `PanelStandIn.exe <port> [dataFile]` serves it on http://127.0.0.1:<port>/.
using System;
using System.IO;

namespace PanelStandIn
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: PanelStandIn.exe <port> [dataFile]");
                return;
            }
            string dataFile = args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.json");
            Panel panel = new Panel(int.Parse(args[0]), dataFile);
            Console.WriteLine("Panel stand-in listening on http://127.0.0.1:{0}/", args[0]);
            panel.Run();
        }
    }
}
