// Stand-in for the practice's kiosk server and web services: not the real thing.
// Entry point: mono stubs/kiosk/bin/KioskStub.exe [--port 9080] [--web-port 9081] [--data FILE]
using System;
using System.IO;
using System.Threading;

namespace KioskStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 9080, webPort = 9081;
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string data = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(exeDir).TrimEnd('/', '\\')), "kiosk-data.txt");
            for (int i = 0; i < args.Length; i++)
            {
                string v = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--port" && v != null) { port = int.Parse(v); i++; }
                else if (args[i] == "--web-port" && v != null) { webPort = int.Parse(v); i++; }
                else if (args[i] == "--data" && v != null) { data = Path.GetFullPath(v); i++; }
                else
                {
                    Console.Error.WriteLine("usage: KioskStub.exe [--port N] [--web-port N] [--data FILE]");
                    return 2;
                }
            }
            KioskServer server;
            try
            {
                server = new KioskServer(data);
                server.Start(port, webPort);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("kiosk stand-in failed to start: " + e.Message);
                return 1;
            }
            Console.WriteLine("Kiosk stand-in listening on 127.0.0.1:" + server.Port + " (kiosk) and http://127.0.0.1:" + server.WebPort + "/ (web), data " + data);
            new ManualResetEvent(false).WaitOne();
            return 0;
        }
    }
}
