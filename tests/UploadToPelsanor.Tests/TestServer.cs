using System;
using System.Net;
using System.Net.Sockets;
using Xunit;

// The tests share one stand-in server and the environment variables that point at it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UploadToPelsanor.Tests
{
    static class TestServer
    {
        /// <summary>Latest version equal to the add-in's, so connecting asks no update question.</summary>
        public static readonly LanviRioServer.Server Current = Start();

        static LanviRioServer.Server Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new LanviRioServer.Server(port, "1.0.1");
            server.Start();
            Environment.SetEnvironmentVariable("LANVIRIO_URL", "http://127.0.0.1:" + port);
            Environment.SetEnvironmentVariable("LANVIRIO_UPLOAD_URL", "http://127.0.0.1:" + port + "/upload.php");
            return server;
        }
    }
}
