// Runs the GE recorder stand-in (GeDvrStandIn) on 127.0.0.1 until Enter is pressed or the process is ended:
//   GeDvr.exe [--port 1024] [--unit 0x70] [--model DVMRe-16CT] [--cameras 4] [--password 1234] [--record] [--http-port 80]
// --record adds an hour of recording for every camera, ending now; --http-port also serves the MV3 web pages.
using System;
using System.Globalization;

namespace GeDvr
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 1024, cameras = 4;
            byte unit = 0x70;
            string model = "DVMRe-16CT", password = "1234";
            bool record = false;
            int httpPort = 0;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--unit": unit = (byte)int.Parse(args[++i].Replace("0x", ""), args[i].StartsWith("0x") ? NumberStyles.HexNumber : NumberStyles.Integer); break;
                    case "--model": model = args[++i]; break;
                    case "--cameras": cameras = int.Parse(args[++i]); break;
                    case "--password": password = args[++i]; break;
                    case "--record": record = true; break;
                    case "--http-port": httpPort = int.Parse(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: GeDvr.exe [--port N] [--unit ID] [--model TEXT] [--cameras N] [--password TEXT] [--record] [--http-port N]");
                        return 2;
                }
            }
            using (GeDvrStandIn dvr = new GeDvrStandIn(port, unit, model, cameras))
            {
                dvr.Password = password;
                if (record)
                {
                    for (int camera = 0; camera < cameras; camera++)
                        dvr.Recordings.Add(new Recording { Camera = camera, Start = DateTime.Now.AddHours(-1), End = DateTime.Now });
                }
                dvr.Start();
                Mv3HttpPages pages = null;
                if (httpPort > 0)
                {
                    pages = new Mv3HttpPages(dvr, httpPort);
                    pages.Start();
                }
                Console.WriteLine("GE recorder stand-in (unit 0x{0:X2}, {1}) listening on 127.0.0.1:{2}", unit, model, dvr.Port);
                Console.ReadLine();
                if (pages != null)
                    pages.Dispose();
            }
            return 0;
        }
    }
}
