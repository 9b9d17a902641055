using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The service stand-in (stubs/services/proxy.py) for the tests that read the services: started
    /// once on a free port, its CA trusted for Mono (cert-sync), and the proxy set for this process
    /// before any web client is made. Tests join it with [Collection("StandIn")].
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>The repository root (tests/bin/... → root; the test host may run from elsewhere).</summary>
        public static readonly string Root = FindRoot();

        private readonly Process proxy;
        private readonly IWebProxy previousProxy = WebRequest.DefaultWebProxy;
        private readonly string previousAddress = Environment.GetEnvironmentVariable("http_proxy");

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "with-standins.sh")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public StandIn() : this(new string[0])
        {
        }

        /// <summary>
        /// An own stand-in whose handlers read the given NAME=value settings (e.g. APPSERVER_DOWN=1),
        /// in force for this process until it is disposed; the proxy before it comes back then.
        /// </summary>
        public static StandIn With(params string[] env)
        {
            return new StandIn(env);
        }

        private StandIn(string[] env)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string ready = Path.Combine(Path.GetTempPath(), "standin-ready-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "stubs", "services", "proxy.py")}\" --port {port} --ready \"{ready}\"") { UseShellExecute = false };
            foreach (string setting in env)
                start.EnvironmentVariables[setting.Split('=')[0]] = setting.Substring(setting.IndexOf('=') + 1);
            proxy = Process.Start(start);
            for (int i = 0; i < 600 && !(File.Exists(ready) && new FileInfo(ready).Length > 0); i++)
            {
                if (proxy.HasExited)
                    throw new Exception("the service stand-in did not start");
                Thread.Sleep(100);
            }
            File.Delete(ready);
            Process.Start(new ProcessStartInfo("cert-sync", $"--quiet --user \"{Path.Combine(Root, "stubs", ".cache", "ca.crt")}\"") { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
            SetProxy("http://127.0.0.1:" + port, null);
        }

        private static void SetProxy(string address, IWebProxy proxy)
        {
            Environment.SetEnvironmentVariable("http_proxy", address);
            Environment.SetEnvironmentVariable("https_proxy", address);
            WebRequest.DefaultWebProxy = proxy ?? new WebProxy(address);
        }

        public void Dispose()
        {
            if (!proxy.HasExited)
                proxy.Kill();
            proxy.Dispose();
            SetProxy(previousAddress, previousProxy);
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
