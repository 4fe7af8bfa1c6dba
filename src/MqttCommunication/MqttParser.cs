using System;
using System.Linq;
using System.Text;
using AlarmConfiguration.Log;
using AlarmConfiguration.Structs;
using AlarmConfiguration.UartCommunication;
using AlarmConfiguration.Update;

namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// Parses the messages the panel publishes under system/&lt;id&gt;/. Text payloads are UTF-8,
    /// frames are the framed protocol of the serial link (CommandHeader followed by its data):
    /// <list type="bullet">
    /// <item>online/esp, online/sim: "1" or "0", the panel's links to the broker;</item>
    /// <item>online/ping: "gsm/wifi/type", the panel's answer to the configurator's ping;</item>
    /// <item>log_internal/&lt;num&gt;: one raw log record (LogEntry.Size bytes);</item>
    /// <item>line_name: the name of the line last asked for with GetLine;</item>
    /// <item>update_status: update progress in percent;</item>
    /// <item>version/&lt;any&gt;: the COMMAND_VERSION frame with the modules' versions;</item>
    /// <item>block_system: the block time as 8 bytes (see LocalUpdateModel.Block);</item>
    /// <item>conf_data_resp: the frame answering a conf_data request.</item>
    /// </list>
    /// The configurator's own requests come back through its system/&lt;id&gt;/# subscription and
    /// are skipped, so MessageReceived is raised only for the messages above.
    /// </summary>
    public class MqttParser
    {
        private static MqttParser _instance;

        public static MqttParser Instance
        {
            get { return _instance ?? (_instance = new MqttParser()); }
        }

        private MqttParser()
        {
        }

        /// <summary>
        /// The last GetLog, GetLine or GetBlock request sent (set by MqttConnection).
        /// </summary>
        public MqttConnection.MessageSend MessageSend { get; set; }

        public event EventHandler MessageReceived;
        public event EventHandler<PingStatus> PingReceived;
        public event EventHandler<bool> EspOnline;
        public event EventHandler<bool> SimOnline;

        public void ParseMessage(MqttMessage message)
        {
            // system/<id>/<name>[/<sub>]
            var levels = message.Topic.Split('/');
            if (levels.Length < 3)
            {
                return;
            }
            var sub = levels.Length > 3 ? levels[3] : null;
            var text = Encoding.UTF8.GetString(message.Message);

            switch (levels[2])
            {
                case "online" when sub == "ping":
                    var values = text.Split('/');
                    PingReceived?.Invoke(this, new PingStatus
                    {
                        GsmSignalLevel = int.Parse(values[0]),
                        WifiSignalLevel = int.Parse(values[1]),
                        ConnectionType = values[2]
                    });
                    break;
                case "online" when sub != null:
                    var devices = MqttConnection.Instance.Devices;
                    var online = text == "1";
                    devices.Remove(sub);
                    if (online)
                    {
                        devices.Add(sub);
                    }
                    if (sub == "esp") EspOnline?.Invoke(this, online);
                    if (sub == "sim") SimOnline?.Invoke(this, online);
                    Settings.Instance.IsOnline = devices.Count > 0;
                    break;
                case "log_internal" when sub != null:
                    LogEntryModel.Instance.Add(LogEntry.FromBytes(int.Parse(sub), message.Message));
                    break;
                case "line_name" when MessageSend?.Type == MqttConnection.MessageSendType.GetLine:
                    SystemLoaded.System.Instance.LinesSettings[MessageSend.Num - 1].Name = text;
                    break;
                case "update_status":
                    UpdateModel.Instance.Progress = int.Parse(text);
                    break;
                case "version" when sub != null:
                    ParseFrame(message.Message);
                    break;
                case "block_system":
                    LocalUpdateModel.Instance.BlockSet(BitConverter.ToUInt64(message.Message, 0));
                    break;
                case "conf_data_resp":
                    // The reply ends the wait of the settings message in flight; TokenSource exists
                    // once a settings load has started.
                    if (MqttConnection.Instance.TokenSource != null)
                    {
                        MqttConnection.Instance.LogReceivedMessage(text);
                    }
                    ParseFrame(message.Message);
                    break;
                default:
                    return;
            }

            MessageReceived?.Invoke(this, EventArgs.Empty);
        }

        private static void ParseFrame(byte[] frame)
        {
            var header = CommandHeader.FromBytes(frame);
            if (header == null)
            {
                return;
            }
            Parser.Instance.ParseCommand(header, frame.Skip(CommandHeader.Size).ToArray());
        }
    }
}
