// Stands in for the alarm panel's link to the cloud (its ESP WiFi module; it has no SIM): joins the
// cloud's MQTT broker as the panel (user name = system id) and answers the configurator on
// system/<id>/... as MqttConnection and MqttParser expect. Requests carry "<installer code>/" first;
// a code that does not match the panel's PIN is answered with COMMAND_PASSWORD_INCORRECT.
// - conf_data (a frame): answered by PanelDevice, its replies on conf_data_resp; a ping is answered
//   on online/ping with "gsm/wifi/connection type";
// - log_internal_get ("num/count//"): one log_internal/<num> message per entry (raw record);
// - line_name_read ("num//"): the line's name on line_name;
// - version: the COMMAND_VERSION frame on version/modules;
// - block_system_get / block_system_set (8 bytes): the block time on block_system / stored;
// - update_request ("type/server/port/PackageStorage/package/file"): downloads the file from the
//   cloud, reporting its progress in percent on update_status.
// Its links are published retained on online/esp ("1", and "0" as its last will) and online/sim ("0").
// Started as: Panel broker <host> <port> <system id> <password>
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AlarmConfiguration.Structs;
using AlarmConfiguration.UartCommunication;
using MQTTnet;

namespace Panel
{
    public static class Broker
    {
        private static readonly string[] Requests =
            { "conf_data", "log_internal_get", "line_name_read", "version", "block_system_get", "block_system_set", "update_request" };

        public static int Run(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: Panel broker <host> <port> <system id> <password>");
                return 1;
            }
            var panel = new PanelDevice();
            var prefix = $"system/{args[3]}/";
            var client = new MqttClientFactory().CreateMqttClient();
            var options = new MqttClientOptionsBuilder()
                .WithTcpServer(args[1], int.Parse(args[2]))
                .WithCredentials(args[3], args[4])
                // The stand-in does not check the cloud's certificate.
                .WithTlsOptions(tls => tls.UseTls().WithCertificateValidationHandler(_ => true))
                .WithWillTopic(prefix + "online/esp").WithWillPayload("0").WithWillRetain()
                .Build();

            Task Publish(string topic, byte[] payload, bool retain = false) =>
                client.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(prefix + topic).WithPayload(payload).WithRetainFlag(retain).Build());

            List<byte[]> Ask(Commands command, byte[] data = null) =>
                panel.Answer(new CommandHeader { Command = command }, data ?? new byte[0]);

            client.ApplicationMessageReceivedAsync += async e =>
            {
                var topic = e.ApplicationMessage.Topic.Substring(prefix.Length);
                var payload = e.ApplicationMessage.Payload.ToArray();
                var slash = Array.IndexOf(payload, (byte)'/');
                if (!Requests.Contains(topic) || slash < 0) return;

                if (!int.TryParse(Encoding.UTF8.GetString(payload, 0, slash), out var pin) || !panel.PinMatches(pin))
                {
                    await Publish("conf_data_resp", Communication.Instance.GetCommand(Commands.COMMAND_PASSWORD_INCORRECT));
                    return;
                }
                // The code logs in for this request; the ping first renews an idle session.
                Ask(Commands.COMMAND_PING_PONG_PC);
                panel.LoggedIn = true;
                var request = payload.Skip(slash + 1).ToArray();
                var fields = Encoding.UTF8.GetString(request).Split('/');

                switch (topic)
                {
                    case "conf_data":
                        var header = CommandHeader.FromBytes(request);
                        var replies = panel.Answer(header, request.Skip(CommandHeader.Size).ToArray());
                        if (header.Command == Commands.COMMAND_PING_PONG_PC)
                        {
                            // No SIM, so no GSM signal; the WiFi level is a steady -50 dBm.
                            await Publish("online/ping", Encoding.UTF8.GetBytes("0/50/WiFi"));
                            break;
                        }
                        foreach (var reply in replies) await Publish("conf_data_resp", reply);
                        break;
                    case "log_internal_get":
                        var start = ushort.Parse(fields[0]);
                        var log = Ask(Commands.COMMAND_LOG_GET, BitConverter.GetBytes(start).Concat(BitConverter.GetBytes(ushort.Parse(fields[1]))).ToArray())[0];
                        // Data: start, count, then the records.
                        var size = AlarmConfiguration.Log.LogEntry.Size;
                        for (var i = 0; i < BitConverter.ToUInt16(log, CommandHeader.Size + 2); i++)
                            await Publish($"log_internal/{start + i}", log.Skip(CommandHeader.Size + 4 + i * size).Take(size).ToArray());
                        break;
                    case "line_name_read":
                        var line = Ask(Commands.COMMAND_LINE_GET, new[] { byte.Parse(fields[0]) })[0];
                        // The name follows the line number in the record.
                        await Publish("line_name", Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(line, CommandHeader.Size + 1, AlarmConfiguration.Constants.CONFIG_NAME_SIZE).TrimEnd('\0')));
                        break;
                    case "version":
                        await Publish("version/modules", Ask(Commands.COMMAND_VERSION_GET)[0]);
                        break;
                    case "block_system_get":
                        await Publish("block_system", Ask(Commands.COMMAND_BLOCK_SYSTEM_GET)[0].Skip(CommandHeader.Size).ToArray());
                        break;
                    case "block_system_set":
                        Ask(Commands.COMMAND_BLOCK_SYSTEM_SET, request);
                        break;
                    case "update_request":
                        await Update($"https://{fields[1]}:{fields[2]}/{string.Join("/", fields.Skip(3))}", progress => Publish("update_status", Encoding.UTF8.GetBytes(progress.ToString())));
                        break;
                }
            };

            client.ConnectAsync(options).Wait();
            client.SubscribeAsync(prefix + "#").Wait();
            Publish("online/esp", Encoding.UTF8.GetBytes("1"), true).Wait();
            Publish("online/sim", Encoding.UTF8.GetBytes("0"), true).Wait();
            Console.WriteLine($"Panel {args[3]} joined the broker at {args[1]}:{args[2]}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Downloads a firmware file, reporting each further tenth of it.
        /// </summary>
        private static async Task Update(string url, Func<int, Task> report)
        {
            try
            {
                using var http = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, errors) => true });
                using var response = await http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();
                var length = response.Content.Headers.ContentLength ?? 1;
                using var stream = await response.Content.ReadAsStreamAsync();
                var buffer = new byte[4096];
                long done = 0;
                var reported = 0;
                int count;
                await report(0);
                while ((count = await stream.ReadAsync(buffer)) > 0)
                {
                    done += count;
                    var percent = (int)(100 * done / Math.Max(length, done));
                    if (percent / 10 > reported / 10)
                    {
                        reported = percent;
                        await report(percent);
                    }
                }
                if (reported < 100) await report(100);
                Console.WriteLine($"Firmware {url}: {done} bytes");
            }
            catch (Exception error)
            {
                Console.WriteLine($"Firmware {url}: {error.Message}");
            }
        }
    }
}
