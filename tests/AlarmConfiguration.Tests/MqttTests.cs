using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Structs;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class MqttTests
    {
        private const string SystemId = "0A1B2C3D";

        private static void Receive(string topic, byte[] payload)
        {
            MqttParser.Instance.ParseMessage(new MqttMessage { Topic = $"system/{SystemId}/{topic}", Message = payload });
        }

        private static void Receive(string topic, string payload) => Receive(topic, Encoding.UTF8.GetBytes(payload));

        [Fact]
        public void PingMessageRaisesPingReceivedWithItsLevels()
        {
            PingStatus ping = null;
            EventHandler<PingStatus> handler = (s, e) => ping = e;
            MqttParser.Instance.PingReceived += handler;
            try
            {
                Receive("online/ping", "71/55/WiFi");
            }
            finally
            {
                MqttParser.Instance.PingReceived -= handler;
            }

            Assert.Equal(71, ping.GsmSignalLevel);
            Assert.Equal(55, ping.WifiSignalLevel);
            Assert.Equal("WiFi", ping.ConnectionType);
        }

        [Fact]
        public void OnlineMessagesSwitchIsOnlineAndRaiseOnlineChangedOnce()
        {
            Settings.Instance.Connected = false;
            MqttConnection.Instance.Devices.Clear();
            var changes = new List<bool>();
            var esp = new List<bool>();
            EventHandler<bool> changed = (s, e) => changes.Add(e);
            EventHandler<bool> espOnline = (s, e) => esp.Add(e);
            Settings.Instance.OnlineChanged += changed;
            MqttParser.Instance.EspOnline += espOnline;
            try
            {
                Receive("online/esp", "1");
                Receive("online/sim", "1");
                Assert.True(Settings.Instance.IsOnline);
                Assert.Equal(new[] { true }, changes);

                // The panel stays reachable over its other link.
                Receive("online/esp", "0");
                Assert.True(Settings.Instance.IsOnline);
                Assert.Equal(new[] { true, false }, esp);

                // Losing the broker takes the panel offline.
                Settings.Instance.Connected = false;
                Assert.False(Settings.Instance.IsOnline);
                Assert.Equal(new[] { true, false }, changes);
            }
            finally
            {
                Settings.Instance.OnlineChanged -= changed;
                MqttParser.Instance.EspOnline -= espOnline;
                MqttConnection.Instance.Devices.Clear();
            }
        }

        [Fact]
        public void ConfDataRespAnswersTheSettingsQueue()
        {
            var connection = MqttConnection.Instance;
            // The state StartSettingsMessageLoad leaves (it needs the WPF dispatcher): a message in flight.
            typeof(MqttConnection).GetField("Messages", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(connection, new List<string>());
            var waiting = new CancellationTokenSource();
            connection.TokenSource = waiting;

            var frame = new CommandHeader { Command = Commands.COMMAND_ACK_PC }.ToBytes(new byte[0]);
            // The frame then goes to Parser.ParseCommand, whose body names WPF types: on Linux that
            // call fails for want of WPF, after the queue was answered.
            var error = Record.Exception(() => Receive("conf_data_resp", frame));

            Assert.True(error == null || error is FileNotFoundException, error?.ToString());
            Assert.True(waiting.IsCancellationRequested);
            Assert.NotSame(waiting, connection.TokenSource);

            // The configurator's own request, echoed through system/<id>/#, is not a reply.
            var next = connection.TokenSource;
            Receive("conf_data", "1234/");
            Assert.False(next.IsCancellationRequested);
        }

        [Fact]
        public async Task ConnectionIsRefusedForAnUnknownDevice()
        {
            var workDir = Directory.CreateTempSubdirectory("cloud").FullName;
            var cloud = Directory.GetFiles(Path.Combine(RepoRoot(), "stubs", "Cloud", "bin"), "Cloud.dll", SearchOption.AllDirectories).First();
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = workDir, RedirectStandardOutput = true };
            foreach (var arg in new[] { cloud, "--MqttPort", FreePort().ToString(), "--Installers:tester=secret", $"--Systems:{SystemId}=panel" })
                start.ArgumentList.Add(arg);
            using var process = Process.Start(start);
            process.BeginOutputReadLine();
            X509Certificate2 certificate = null;
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                // The access service listens on the fixed port 10001 that MqttConnection calls.
                await WaitForPort(10001);
                certificate = X509CertificateLoader.LoadCertificateFromFile(Path.Combine(workDir, "cloud.crt"));
                store.Add(certificate);

                var request = typeof(MqttConnection).GetMethod("SendRequestPermission", BindingFlags.NonPublic | BindingFlags.Static);
                var status = await (Task<HttpStatusCode>)request.Invoke(null, new object[] { "localhost", "tester", "secret", "FFFFFFFF" });

                Assert.Equal((HttpStatusCode)422, status);
            }
            finally
            {
                if (certificate != null) store.Remove(certificate);
                process.Kill(true);
            }
        }

        private static string RepoRoot([CallerFilePath] string path = null)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static async Task WaitForPort(int port)
        {
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using var client = new TcpClient();
                    await client.ConnectAsync(IPAddress.Loopback, port);
                    return;
                }
                catch (SocketException)
                {
                    await Task.Delay(200);
                }
            }
            throw new TimeoutException($"Nothing listens on port {port}");
        }
    }
}
