using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using AlarmConfiguration.Data;
using AlarmConfiguration.Database;
using Xunit;

// The database, the hub and the serial link are process-wide singletons: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlarmConfiguration.Tests
{
    internal static class TestSupport
    {
        /// <summary>
        /// The database and the saved settings (user.config) of a run live in a folder of its
        /// own: LocalApplicationData follows XDG_DATA_HOME on Linux, read when
        /// DatabaseConnection.Instance or Properties.Settings is first touched, so before any test.
        /// </summary>
#pragma warning disable CA2255 // a test assembly's own start
        [ModuleInitializer]
        internal static void OwnDataFolder()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("alarm-data").FullName);
        }
#pragma warning restore CA2255

        internal static DatabaseConnection Db => DatabaseConnection.Instance;

        internal static AlarmSystem NewSystem()
        {
            var name = Guid.NewGuid().ToString();
            Db.AlarmSystemInsert(name);
            return Db.AlarmSystems().Single(s => s.Name == name);
        }

        internal static string RepoRoot([CallerFilePath] string path = null) =>
            Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        internal static void WaitForPort(int port)
        {
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using var client = new TcpClient();
                    client.Connect(IPAddress.Loopback, port);
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new TimeoutException($"Nothing listens on port {port}");
        }
    }

    /// <summary>
    /// A socat pseudo-terminal pair standing in for the USB cable: the link opens App, the test
    /// plays the panel on Panel.
    /// </summary>
    internal sealed class Cable : IDisposable
    {
        private readonly Process _socat;
        public string App { get; }
        public string Panel { get; }

        public Cable()
        {
            var dir = Directory.CreateTempSubdirectory("link").FullName;
            (App, Panel) = (Path.Combine(dir, "app"), Path.Combine(dir, "panel"));
            _socat = Process.Start("socat", $"pty,raw,echo=0,link={App} pty,raw,echo=0,link={Panel}");
            for (var i = 0; i < 50 && !(File.Exists(App) && File.Exists(Panel)); i++) Thread.Sleep(100);
        }

        public FileStream OpenPanel() => new FileStream(Panel, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);

        public void Dispose()
        {
            _socat.Kill();
            _socat.Dispose();
        }
    }

    /// <summary>
    /// The cloud stand-in (stubs/Cloud, built beforehand) started in dir with args; once it
    /// listens on port, this user trusts the certificate it made until Dispose.
    /// </summary>
    internal sealed class CloudStandIn : IDisposable
    {
        private readonly Process _process;
        private readonly X509Certificate2 _certificate;

        public CloudStandIn(string dir, int port, params string[] args)
        {
            var cloud = Directory.GetFiles(Path.Combine(TestSupport.RepoRoot(), "stubs", "Cloud", "bin"), "Cloud.dll", SearchOption.AllDirectories).First();
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = dir, RedirectStandardOutput = true };
            foreach (var arg in args.Prepend(cloud))
                start.ArgumentList.Add(arg);
            _process = Process.Start(start);
            _process.BeginOutputReadLine();
            try
            {
                TestSupport.WaitForPort(port);
                _certificate = X509CertificateLoader.LoadCertificateFromFile(Path.Combine(dir, "cloud.crt"));
            }
            catch
            {
                _process.Kill(true);
                throw;
            }
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(_certificate);
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Remove(_certificate);
            }
            _process.Kill(true);
            // The next stand-in may take the same port only once this one has gone.
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}
