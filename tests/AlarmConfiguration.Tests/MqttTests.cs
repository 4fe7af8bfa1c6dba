using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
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

        /// <summary>
        /// The status bar: the panel's ping carries its signal levels; it is online while
        /// either of its links (ESP, SIM) is, and never while the broker connection is lost.
        /// </summary>
        [Fact]
        public void PingAndOnlineMessagesFeedTheStatusBar()
        {
            Settings.Instance.Connected = false;
            MqttConnection.Instance.Devices.Clear();
            PingStatus ping = null;
            var changes = new List<bool>();
            var esp = new List<bool>();
            EventHandler<PingStatus> pinged = (s, e) => ping = e;
            EventHandler<bool> changed = (s, e) => changes.Add(e);
            EventHandler<bool> espOnline = (s, e) => esp.Add(e);
            MqttParser.Instance.PingReceived += pinged;
            Settings.Instance.OnlineChanged += changed;
            MqttParser.Instance.EspOnline += espOnline;
            try
            {
                Receive("online/ping", "71/55/WiFi");
                Assert.Equal((71, 55, "WiFi"), (ping.GsmSignalLevel, ping.WifiSignalLevel, ping.ConnectionType));

                Receive("online/esp", "1");
                Receive("online/sim", "1");
                Assert.True(Settings.Instance.IsOnline);
                Assert.Equal(new[] { true }, changes);

                Receive("online/esp", "0");
                Assert.True(Settings.Instance.IsOnline);
                Assert.Equal(new[] { true, false }, esp);

                Settings.Instance.Connected = false;
                Assert.False(Settings.Instance.IsOnline);
                Assert.Equal(new[] { true, false }, changes);
            }
            finally
            {
                MqttParser.Instance.PingReceived -= pinged;
                Settings.Instance.OnlineChanged -= changed;
                MqttParser.Instance.EspOnline -= espOnline;
                MqttConnection.Instance.Devices.Clear();
            }
        }

        /// <summary>
        /// Load and upload over the broker: the panel's reply ends the wait of the settings message
        /// in flight; the configurator's own request echoed back does not.
        /// </summary>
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

        /// <summary>
        /// Remote connection refused: the temporary access service answers 422 for a system id it does not
        /// know. Connect (async void) names MessageBox in its body, so the request it makes
        /// is called directly.
        /// </summary>
        [Fact]
        public async Task ConnectionIsRefusedForAnUnknownDevice()
        {
            // The access service listens on the fixed port 10001 that MqttConnection calls.
            using var cloud = new CloudStandIn(Directory.CreateTempSubdirectory("cloud").FullName, 10001,
                "--MqttPort", TestSupport.FreePort().ToString(), "--Installers:tester=secret", $"--Systems:{SystemId}=panel");
            var request = typeof(MqttConnection).GetMethod("SendRequestPermission", BindingFlags.NonPublic | BindingFlags.Static);

            var status = await (Task<HttpStatusCode>)request.Invoke(null, new object[] { "localhost", "tester", "secret", "FFFFFFFF" });

            Assert.Equal((HttpStatusCode)422, status);
        }
    }
}
