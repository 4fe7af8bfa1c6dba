/*
 * Polls the alarm device for line values on a repeating timer and chains further status requests
 * from the replies. The singleton's timer starts on first access of Instance. It ticks every 500
 * ms while Communication reports a serial connection, or every 2000 ms while Settings reports
 * online use, and in that case skips polling during an MQTT download or upload. Parse takes a
 * reply header and sends the request that follows it. That request goes over serial when
 * connected, otherwise as a ConfRemote MQTT message, and nothing is sent when neither holds.
 */
using System.Threading.Tasks;
using System.Timers;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Structs;


namespace AlarmConfiguration.UartCommunication
{
    public class StartStates
    {
        private static StartStates _instance;
        private Timer timer;
        /// <summary>
        /// Creating the instance starts polling, so the first read of Instance also begins the
        /// timer.
        /// </summary>
        public static StartStates Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new StartStates();
                }

                return _instance;
            }
        }


        private bool LoadingStates { get; set; }

        private bool LoadingLines { get; set; }

        private bool LoadingLinesSignal { get; set; }

        private bool LoadingSpecial { get; set; }

        private bool LoadingOutput { get; set; }

        private bool LoadingOnlineModules { get; set; }

        private bool LoadingVersions { get; set; }

        private bool LoadingBlockSystem { get; set; }

        private bool LoadingSerialNumber { get; set; }

        private int LastLineGet { get; set; } = -1;


        private StartStates()
        {
            timer = new Timer();
            timer.Interval = 500;
            timer.AutoReset = true;
            timer.Elapsed += TimerOnElapsed;
            timer.Start();
        }

        /// <summary>
        /// A tick that finds the interval wrong for the current mode only fixes it and returns; for
        /// example, after the serial link drops while online, the next tick sets 2000 and the first
        /// remote poll comes about 2000 ms later.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // When neither connected nor online, ticks send nothing and leave the interval as it
            // is.
            if (Communication.Instance.IsConnected())
            {
                if(timer.Interval != 500)
                {
                    timer.Interval = 500;
                    return;
                }
                GetStates();
            }
            else if (Settings.Instance.IsOnline)
            {
                if (timer.Interval != 2000)
                {
                    timer.Interval = 2000;
                    return;
                }
                // Remote polls pause while an MQTT download or upload is in progress.
                if (SystemLoaded.System.Instance.ProgMqttType != SystemLoaded.System.ProgressType.Download &&
                    SystemLoaded.System.Instance.ProgMqttType != SystemLoaded.System.ProgressType.Upload)
                {
                    GetStatesRemote();
                }
            }
        }

        /// <summary>
        /// Restarting with 2000 ms puts the next tick a full 2000 ms away; if the link is then
        /// offline and online, that tick polls at once, while a connected link makes it switch back
        /// to 500 and skip.
        /// </summary>
        public void StartGetStatesRemote()
        {
            timer.Stop();
            timer.Interval = 2000;
            timer.Start();
        }


        public void GetStates()
        {
            CommandSend.LineValueGet();
        }

        /// <summary>
        /// Sends the same request as GetStates; both go through CommandSend.LineValueGet.
        /// </summary>
        public void GetStatesRemote()
        {
            CommandSend.LineValueGet();
        }

        /// <summary>
        /// Replies to commands not tested here are ignored. Because the method is async void, a
        /// caller cannot await it, and the 50 ms delays do not hold up the caller.
        /// </summary>
        public async void Parse(CommandHeader header, byte[] data)
        {
            if (header.Command == Commands.COMMAND_LINE_VALUES_GET)
            {
                // After a line-values reply it waits 50 ms, asks for line signals, then requests
                // special values by the active channel.
                await Task.Delay(50);

                CommandSend.LineSignalGet();

                if (Communication.Instance.IsConnected())
                {
                    Communication.Instance.SendCommand(Commands.COMMAND_SPECIAL_VALUES_GET);
                }
                else if (Settings.Instance.IsOnline)
                {
                    MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                    {
                        Type = MqttConnection.MessageSendType.ConfRemote,
                        Bytes = Communication.Instance.GetCommand(Commands.COMMAND_SPECIAL_VALUES_GET),
                    });
                }
            }
            else if (header.Command == Commands.COMMAND_LINE_SIGNAL_GET)
            {
                await Task.Delay(50);
            }
            else if (header.Command == Commands.COMMAND_VREFINT_VALUE_GET)
            {
                // Each reply below leads to one request: VREFINT value to output states, output
                // states to scan result, scan finished to version, version to block system, block
                // system to serial number.
                if (Communication.Instance.IsConnected())
                    Communication.Instance.SendCommand(Commands.COMMAND_OUTPUT_STATES_GET);
                else if (Settings.Instance.IsOnline)
                    MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                    {
                        Type = MqttConnection.MessageSendType.ConfRemote,
                        Bytes = Communication.Instance.GetCommand(Commands.COMMAND_OUTPUT_STATES_GET)
                    });
            }
            else if (header.Command == Commands.COMMAND_OUTPUT_STATES_GET)
            {
                if (Communication.Instance.IsConnected())
                    Communication.Instance.SendCommand(Commands.COMMAND_SCAN_GET_RESULT);
                else if (Settings.Instance.IsOnline)
                    MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                    {
                        Type = MqttConnection.MessageSendType.ConfRemote,
                        Bytes = Communication.Instance.GetCommand(Commands.COMMAND_SCAN_GET_RESULT)
                    });
            }
            else if (header.Command == Commands.COMMAND_SCAN_FINNISHED)
            {
                if (Communication.Instance.IsConnected())
                    Communication.Instance.SendCommand(Commands.COMMAND_VERSION_GET);
                else if (Settings.Instance.IsOnline)
                    MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                    {
                        Type = MqttConnection.MessageSendType.ConfRemote,
                        Bytes = Communication.Instance.GetCommand(Commands.COMMAND_VERSION_GET)
                    });
            }
            else if (header.Command == Commands.COMMAND_VERSION)
            {
                if (Communication.Instance.IsConnected())
                    Communication.Instance.SendCommand(Commands.COMMAND_BLOCK_SYSTEM_GET);
                else if (Settings.Instance.IsOnline)
                    MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                    {
                        Type = MqttConnection.MessageSendType.ConfRemote,
                        Bytes = Communication.Instance.GetCommand(Commands.COMMAND_BLOCK_SYSTEM_GET)
                    });
            }
            else if (header.Command == Commands.COMMAND_BLOCK_SYSTEM_GET)
            {
                // The serial number request ends the chain; no branch here handles its reply.
                if (Communication.Instance.IsConnected())
                    Communication.Instance.SendCommand(Commands.COMMAND_GET_SERIAL_NUMBER);
                else if (Settings.Instance.IsOnline)
                    MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                    {
                        Type = MqttConnection.MessageSendType.ConfRemote,
                        Bytes = Communication.Instance.GetCommand(Commands.COMMAND_GET_SERIAL_NUMBER)
                    });
            }
        }
    }
}
