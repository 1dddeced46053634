/*
 * Runs the SyvaTra program in-process next to a Dejavoo terminal on a free port, and gives tests
 * JSON GET and POST helpers for its API. Tests in the "host" collection share this one instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace SyvaTra.Tests
{
    /// <summary>Starts SyvaTra as its Main does (port from the config, default 5002) and a Dejavoo terminal.</summary>
    public class HostFixture : IDisposable
    {
        public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:5002/api/") };
        public readonly int DejavooPort;
        private readonly IDisposable dejavoo;

        public HostFixture()
        {
            var main = typeof(Controller.VersionController).Assembly.EntryPoint;
            // Main runs on a background thread with no arguments, so its config decides the port
            // and the thread does not keep the test process alive.
            new Thread(() => main.Invoke(null, new object[] { new string[0] })) { IsBackground = true }.Start();
            // Binding to port 0 lets the system pick a free port, which is read and released
            // before the terminal takes it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            DejavooPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            dejavoo = Dejavoo.DejavooTerminal.Start(DejavooPort);
            // Blocks until the host answers, relying on Get's retries.
            Get("version");
        }

        public JObject Get(string path)
        {
            for (var i = 0; ; i++)
            {
                // A refused connection surfaces from .Result as an AggregateException. It is
                // retried 50 times at 200 ms apart, about ten seconds, and the 51st failure
                // propagates.
                try { return JObject.Parse(Client.GetStringAsync(path).Result); }
                catch (AggregateException) when (i < 50) { Thread.Sleep(200); }
            }
        }

        public JObject Post(string path, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // Parses the reply body whatever the HTTP status is.
            return JObject.Parse(Client.PostAsync(path, content).Result.Content.ReadAsStringAsync().Result);
        }

        public void Dispose()
        {
            dejavoo.Dispose();
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }
}
