// Starts the stand-in for the LanviRio service: LanviRioServer.exe PORT LATEST_VERSION
using System;
using System.Threading;

namespace LanviRioServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            new Server(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("LanviRio stand-in listening on http://127.0.0.1:{0}/, latest version {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
