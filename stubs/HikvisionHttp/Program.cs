// Starts the Hikvision HTTP stand-in (see HikvisionHttpStandIn.cs) on 127.0.0.1:
//   HikvisionHttp.exe --port 8081 [--user admin] [--password 1234] [--serial S] [--model M]
//                     [--ddns nickname=ip:commandPort:httpPort:serial] [--recording track,start,end]
// and serves until stdin is closed.
using System;
using System.Globalization;

namespace HikvisionHttp
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = 8081;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }

            using (var server = new HikvisionHttpStandIn(port))
            {
                for (int i = 0; i + 1 < args.Length; i += 2)
                {
                    string value = args[i + 1];
                    switch (args[i])
                    {
                        case "--user": server.UserName = value; break;
                        case "--password": server.Password = value; break;
                        case "--serial": server.SerialNumber = value; break;
                        case "--model": server.Model = value; break;
                        case "--ddns":
                            string[] nameAndTarget = value.Split('=');
                            string[] target = nameAndTarget[1].Split(':');
                            server.Ddns[nameAndTarget[0]] = new DdnsEntry { Ip = target[0], CommandPort = int.Parse(target[1]), HttpPort = int.Parse(target[2]), Serial = target.Length > 3 ? target[3] : string.Empty };
                            break;
                        case "--recording":
                            string[] parts = value.Split(',');
                            server.Recordings.Add(new Recording { TrackId = parts[0], Start = DateTime.Parse(parts[1], CultureInfo.InvariantCulture), End = DateTime.Parse(parts[2], CultureInfo.InvariantCulture) });
                            break;
                    }
                }
                server.Start();
                Console.WriteLine("Hikvision HTTP stand-in listening on http://127.0.0.1:{0}/", port);
                while (Console.In.ReadLine() != null)
                {
                }
            }
            return 0;
        }
    }
}
