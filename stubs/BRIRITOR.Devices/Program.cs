// Starts one of the stand-ins for the devices and servers the program talks to:
//   printer    - an industrial coding printer's TCP port (XML protocol, port 9900 by default)
//   repository - the shared label repository server (Repositorio / RepositoryClientSocket)
//   render     - the HR render service (HRControl, 127.0.0.1:9901)
// Usage: mono BRIRITOR.Devices.exe <printer|repository|render> --dir <folder> [--port N]
//        printer: [--model aplink|mr2|tjx|hr] [--heads N] [--versions "Name=Value;Name=Value"]
//                 [--host 127.0.0.x] (a second printer: the picture upload's port 9900 is fixed)
//        repository: [--version V] (empty: an old server, without groups and encryption)
using System;
using System.Collections.Generic;
using System.IO;

namespace BRIRITOR.Devices
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: BRIRITOR.Devices <printer|repository|render> --dir <folder> [--port N] [options]");
                return 2;
            }
            Dictionary<string, string> op = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i + 1 < args.Length; i += 2)
                op[args[i].TrimStart('-')] = args[i + 1];
            string dir = Path.GetFullPath(Get(op, "dir", "."));
            Directory.CreateDirectory(dir);
            TcpStandIn server;
            switch (args[0].ToLowerInvariant())
            {
                case "printer":
                    server = new PrinterStandIn(dir, Get(op, "model", "aplink"), int.Parse(Get(op, "heads", "1")), Get(op, "versions", ""));
                    return server.Run(int.Parse(Get(op, "port", "9900")), Get(op, "host", "127.0.0.1"));
                case "repository":
                    server = new RepositoryStandIn(dir, Get(op, "version", "2.0"));
                    return server.Run(int.Parse(Get(op, "port", "9100")));
                case "render":
                    server = new RenderStandIn(dir);
                    return server.Run(int.Parse(Get(op, "port", "9901")));
            }
            Console.Error.WriteLine("unknown stand-in: " + args[0]);
            return 2;
        }

        static string Get(Dictionary<string, string> op, string key, string def)
        {
            string v;
            return op.TryGetValue(key, out v) ? v : def;
        }
    }
}
