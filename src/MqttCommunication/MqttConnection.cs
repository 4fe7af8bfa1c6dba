/*
 * Runs the remote link to an alarm device over MQTT through one shared instance. Connect first
 * asks an HTTPS endpoint to grant access, then opens a TLS broker session, subscribes to the
 * device's topics and starts a 5-second ping timer. Ordinary requests go through MessageQueue:
 * each SendMessage call enqueues one and publishes the oldest, and each MessageReceived from
 * MqttParser triggers another dequeue. Device settings use a second queue that is sent one message
 * at a time. A reply passed to LogReceivedMessage cancels the current wait and sends the next
 * message, while an unanswered message is republished after each 15-second wait.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;
using MQTTnet;
using MQTTnet.Adapter;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows;
using System.Net.Http;
using System.Net.Security;
using AlarmConfiguration.Structs;
using Newtonsoft.Json;

namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// Reached only through Instance, because the constructor is private. Broker, session and
    /// settings-transfer state all live here.
    /// </summary>
    public class MqttConnection
    {
        /// <summary>
        /// Created lazily by Instance on first use, without locking.
        /// </summary>
        private static MqttConnection _instance;

        /// <summary>
        /// Only SendNextSettingsMessage gives LoadFromDevice and UploadToDevice a topic.
        /// SendNextMessage gives every other member one.
        /// </summary>
        public enum MessageSendType
        {
            GetLog,
            GetLine,
            SetLine,
            SendText,
            SetBlock,
            GetBlock,
            Update,
            Version,
            LoadFromDevice,
            UploadToDevice,
            ConfPing,
            ConfRemote
        }

        /// <summary>
        /// Which fields matter depends on Type. GetLog reads Num and Count, GetLine reads Num, and
        /// SetLine reads Num and Value. The raw-payload types use Bytes, which is sent after
        /// InstallerCode and a slash.
        /// </summary>
        public class MessageSend
        {
            public MessageSendType Type { get; set; }
            public int Num { get; set; }
            public string Value { get; set; }

            public byte[] Bytes { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Auto-resetting ping timer. It is enabled only after ConnectAsync succeeds and disabled
        /// by Disconnect or a toggling Connect.
        /// </summary>
        private System.Timers.Timer timer;

        // Concurrent, because the ping timer, the broker's receive thread and the UI all enqueue
        // and dequeue.
        private ConcurrentQueue<MessageSend> MessageQueue { get; } = new ConcurrentQueue<MessageSend>();
        /// <summary>
        /// Filled by EnqueueSettingsMessage and drained one message per reply by
        /// SendNextSettingsMessage.
        /// </summary>
        public ConcurrentQueue<MessageSend> DeviceSettingsMessageQueue { get; } = new ConcurrentQueue<MessageSend>();
        /// <summary>
        /// Replaced for every settings message, so cancelling it affects only the message now
        /// waiting.
        /// </summary>
        public CancellationTokenSource TokenSource;

        /// <summary>
        /// Null until StartSettingsMessageLoad runs, so LogReceivedMessage needs that call first.
        /// It then holds each sent payload as UTF-8 text and each reply, in the order they occur.
        /// </summary>
        private List<string> Messages;
        /// <summary>
        /// Number of publishes per settings message before giving up; zero or less means republish
        /// until cancelled.
        /// </summary>
        private int _numberOfAttempts;

        /// <summary>
        /// Queue length when the load starts, used as the total when computing progress.
        /// </summary>
        public int AllMessagesAmount;
        private int? _currentMessageNumber;
        /// <summary>
        /// Broker credentials. Every Connect overwrites them with its login and password, which
        /// also go to the HTTPS grant request.
        /// </summary>
        public string MosquittoUser = "init_1";

        public string MosquittoPassword = "init_2";

        /// <summary>
        /// Creates the instance on first read, which also wires the parser event and the timer.
        /// </summary>
        public static MqttConnection Instance
        {
            get { return _instance ?? (_instance = new MqttConnection()); }
        }

        public event EventHandler<bool> ConnectionStatus;

        /// <summary>
        /// The timer is created disabled so no ping is built before a broker session exists.
        /// </summary>
        private MqttConnection()
        {
            MqttParser.Instance.MessageReceived += Parser_MessageReceived;
            Devices = new Devices();
            timer = new System.Timers.Timer(5000); //5 seconds
            timer.Elapsed += TimerElapsed;
            timer.AutoReset = true;
            timer.Enabled = false;
        }

        /// <summary>
        /// Builds the ping with the UART command builder and sends it through SendMessage, so a
        /// tick while disconnected is dropped.
        /// </summary>
        private static void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            var msg = new MessageSend();
            msg.Type = MessageSendType.ConfPing;
            msg.Bytes = UartCommunication.Communication.Instance.GetCommand(Commands.COMMAND_PING_PONG_PC, new byte[0]);
            Instance.SendMessage(msg);
        }

        /// <summary>
        /// Each parsed incoming message releases the next queued request, if any.
        /// </summary>
        private void Parser_MessageReceived(object sender, EventArgs e)
        {
            SendNextMessage();
        }

        private string DeviceID { get; set; }
        public string InstallerCode { get; set; }
        private string Ip { get; set; }
        private ushort Port { get; set; }

        public Devices Devices { get; set; }

        public IMqttClient Client { get; private set; }

        /// <summary>
        /// Posts the credentials and system id to a fixed path on port 10001 over HTTPS and returns
        /// the status code. The result comes back one second after the response arrives. Exceptions
        /// are written to the console and rethrown, so Connect's catch shows them.
        /// </summary>
        private static async Task<HttpStatusCode> SendRequestPermission(string server, string user, string password, string systemId )
        { 
            var port = 10001;
            var path = "/api/Authenticate/AlarmConfigurator/GrantTemporaryAccess";
            var uriBuilder = new UriBuilder
            {
                Scheme = Uri.UriSchemeHttps,
                Host = server,
                Port = port,
                Path = path
            };
            var url = uriBuilder.ToString();
            // JsonConvert.ToString quotes and escapes each value, so a user a"b is written as
            // "a\"b".
            var body = "{\"username\": " + JsonConvert.ToString(user) + ",\"password\": " + JsonConvert.ToString(password) + ",\"systemId\": " + JsonConvert.ToString(systemId) + ",}";
            using (var client = new HttpClient())
            {
                try
                {
                    HttpContent content = new StringContent(body, Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(url, content);

                    await Task.Delay(1000);
                    return response.StatusCode;
                    
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message ?? "");
                    throw e;
                }
            }
        }


        /// <summary>
        /// Declared async void, so callers cannot await it, and every failure ends in a message box
        /// here. It also toggles: when a session is already open, it stores the new parameters,
        /// disconnects and returns without reconnecting.
        /// </summary>
        public async void Connect(string deviceId, string installerCode, string ip, string login, string password, ushort port)
        {
            MosquittoUser = login;
            MosquittoPassword = password;

            if (ip.StartsWith("https://"))
            {
                ip = ip.Substring(8);
            }
            if (ip.StartsWith("http://")) { 
                ip = ip.Substring(7);
            }


            DeviceID = deviceId;
            InstallerCode = installerCode;
            Ip = ip;
            Port = port;

            // Second call on a live session: clear devices, stop pinging and close.
            if (Client != null && Client.IsConnected)
            {
                Devices.Clear();
                timer.Enabled = false;
                await Client.DisconnectAsync();
                return;
            }

            // An open UART session is closed before the remote one starts.
            if (UartCommunication.Communication.Instance.IsConnected())
            {
                UartCommunication.Communication.Instance.Checker_Disconnected(this, new EventArgs());
            }

            // Drops requests queued in an earlier session so they are not published to this one.
            MessageQueue.Clear();

            try
            {

                var statusCode = await SendRequestPermission(ip, login, password, deviceId);
                // 404 and 422 get their own translated messages; any other non-200 status is shown
                // by its name.
                if (statusCode != HttpStatusCode.OK)
                {
                    if (statusCode == HttpStatusCode.NotFound)
                    {
                        MessageBox.Show(Resources.Translations.RemoteConnectErrorUser, Resources.Translations.ConnectionErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    if (statusCode == HttpStatusCode.UnprocessableEntity)
                    {
                        MessageBox.Show(Resources.Translations.RemoteConnectErrorDevice, Resources.Translations.ConnectionErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    MessageBox.Show("HTTP endpoint connection error:" + statusCode.ToString(), Resources.Translations.ConnectionErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }


                // Runs on the thread pool through Task.Run. Its exceptions surface at the await
                // below and reach the catch blocks.
                async Task ConnectToBroker()
                {
                    // Untrusted certificates are refused, and CheckCertificate accepts only a
                    // certificate with no SSL policy errors.
                    var tlsParameters = new MqttClientTlsOptionsBuilder()
                        .WithAllowUntrustedCertificates(false)
                        .UseTls(true)
                        .WithCertificateValidationHandler(CheckCertificate)
                        .Build();

                    var factory = new MqttClientFactory();
                    Client = factory.CreateMqttClient();

                    // Uses a new random client id for each connect, a 5 s timeout and a 10 s
                    // keep-alive, with a clean session and a session expiry of 10.
                    var options = new MqttClientOptionsBuilder()
                        .WithClientId(Guid.NewGuid().ToString())
                        .WithTcpServer(ip, port)
                        .WithTimeout(TimeSpan.FromSeconds(5))
                        .WithKeepAlivePeriod(TimeSpan.FromSeconds(10))
                        .WithCredentials(MosquittoUser, MosquittoPassword)
                        .WithTlsOptions(tlsParameters)
                        .WithSessionExpiryInterval(10)
                        .WithCleanSession().Build();

                    // Copies topic and payload into an MqttMessage for the parser, which may raise
                    // MessageReceived and so release the next queued request.
                    Client.ApplicationMessageReceivedAsync += e =>
                    {
                        var msg = new MqttMessage
                        {
                            Topic = e.ApplicationMessage.Topic,
                            Message = e.ApplicationMessage.Payload.ToArray()
                        };

                        MqttParser.Instance.ParseMessage(msg);
                        return Task.CompletedTask;
                    };
                    // Subscriptions are made on every (re)connect, because the session is clean.
                    Client.ConnectedAsync += e =>
                    {
                        Settings.Instance.Connected = true;
                        SubscribeToTopics();
                        return Task.CompletedTask;
                    };
                    // Clears the device list and update progress so the UI stops showing the
                    // remote system.
                    Client.DisconnectedAsync += e =>
                    {
                        Devices.Clear();
                        UpdateModel.Instance.Progress = null;
                        Settings.Instance.Connected = false;
                        return Task.CompletedTask;
                    };
                                        // Failure here skips the timer and the initial requests
                                        // below. The exception is caught at the end of Connect and
                                        // shown there.
                                        await Client.ConnectAsync(options);
                    // Pinging starts only once the broker has accepted the connection.
                    timer.Enabled = true;

                    // Each of these two calls publishes at once, because SendMessage dequeues
                    // right after enqueueing.
                    SendMessage(new MessageSend { Type = MessageSendType.GetBlock });
                    SendMessage(new MessageSend { Type = MessageSendType.Version });
                     UartCommunication.StartStates.Instance.StartGetStatesRemote();

                }

                await Task.Run(ConnectToBroker);
            }
            catch (MqttConnectingFailedException e)
            {
                MessageBox.Show(e.Message, Resources.Translations.ConnectionErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Resources.Translations.ConnectionErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// async void with all errors swallowed, so a failed subscription is silent. Every filter
        /// uses QoS 1.
        /// </summary>
        private async void SubscribeToTopics()
        {
            if (Client == null)
            {
                return;
            }

            try
            {
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/online/#").WithAtLeastOnceQoS().Build());
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/log_internal/#").WithAtLeastOnceQoS().Build());
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/line_name").WithAtLeastOnceQoS().Build());
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/update_status").WithAtLeastOnceQoS().Build());
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/version/#").WithAtLeastOnceQoS().Build());
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/conf_data_resp").WithAtLeastOnceQoS().Build());
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/block_system").WithAtLeastOnceQoS().Build());

                // This wildcard matches every topic under the device, so it overlaps each specific
                // filter above.
                await Client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic("system/" + DeviceID + "/#").WithAtLeastOnceQoS().Build());

            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Accepts the broker certificate only when validation reported no SSL policy error of any
        /// kind.
        /// </summary>
        public static bool CheckCertificate(MqttClientCertificateValidationEventArgs args)
        {
            return args.SslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Drops the message when there is no live session; nothing is kept for a later connect.
        /// </summary>
        public void SendMessage(MessageSend message)
        {
            if (Client == null)
            {
                return;
            }

            if (!Client.IsConnected)
            {
                return;
            }

            MessageQueue.Enqueue(message);
            SendNextMessage();

             
        }

        /// <summary>
        /// 1-based index of the settings message in flight, or 0 before the first. The shown code
        /// sets it through the UI dispatcher.
        /// </summary>
        public int? CurrentMessageNumber
        {
            get { return _currentMessageNumber; }
            set 
            { 
                _currentMessageNumber = value;
                OnCurrentMessageNumberChanged();
            }
        }

        public event PropertyChangedEventHandler CurrentMessageNumberChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnCurrentMessageNumberChanged([CallerMemberName] string propertyName = null)
        {
            CurrentMessageNumberChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Removes every handler at once, not just one subscriber.
        /// </summary>
        public void CurrentMessageNumberChangedClear()
        {
            CurrentMessageNumberChanged = null;
        }

        /// <summary>
        /// Only queues; nothing is sent until StartSettingsMessageLoad runs. Calls made while
        /// disconnected are dropped.
        /// </summary>
        public void EnqueueSettingsMessage(MessageSend message)
        {
            if (Client == null)
            {
                return;
            }

            if (!Client.IsConnected)
            {
                return;
            }

            DeviceSettingsMessageQueue.Enqueue(message);
        }

        /// <summary>
        /// Fixes the progress total, resets progress and reads the attempt count, then sends the
        /// first message.
        /// </summary>
        public void StartSettingsMessageLoad()
        {
            Messages = new List<string>();
            AllMessagesAmount = DeviceSettingsMessageQueue.Count();
            Application.Current.Dispatcher.Invoke(() =>
            {
                CurrentMessageNumber = 0;
            });

            // A setting of "5" gives 5 attempts, a non-numeric one gives 3, and "0" gives endless
            // retries.
            if (!int.TryParse(Properties.Settings.Default.NumberOfAttempts, out var attempts))
            {
                _numberOfAttempts = 3;
            }
            else
            {
                _numberOfAttempts = attempts;
            }

            SendNextSettingsMessage();
        }

        /// <summary>
        /// A device reply ends the current 15-second wait, is recorded, and triggers the next
        /// message. With the queue empty, the chain stops at the dequeue.
        /// </summary>
        public void LogReceivedMessage(string message)
        {
            TokenSource?.Cancel();
            Messages.Add(message); 
            SendNextSettingsMessage();
        }

        /// <summary>
        /// async void; each call sends at most one settings message and returns once it is
        /// cancelled or its attempts run out.
        /// </summary>
        private async void SendNextSettingsMessage()
        {
            // One token source per settings message. LogReceivedMessage and StopSendingMessages
            // cancel the one stored here; every attempt below waits on this message's own token.
            TokenSource = new CancellationTokenSource();
            var token = TokenSource.Token;

            try
            {
                await Task.Run(async () =>
                {


                    await Task.Delay(10); //without this dirty hack first device in queue would not send the message - no time to prepare connection

                    if (Client == null)
                    {
                        return;
                    }

                    if (!Client.IsConnected)
                    {
                        return;
                    }

                    // An empty queue ends the chain.
                    if (!DeviceSettingsMessageQueue.TryDequeue(out MessageSend msg))
                    {
                        return;
                    }

                    string topic = "";
                    byte[] payload = new byte[0];

                    // With AllMessagesAmount 4 and 3 left after this dequeue, progress shows 1.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        CurrentMessageNumber = AllMessagesAmount - DeviceSettingsMessageQueue.Count();
                    });


                    switch (msg.Type)
                    {
                        case MessageSendType.LoadFromDevice:
                            topic = "system/" + DeviceID + "/conf_data";
                            payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                            break;
                        case MessageSendType.UploadToDevice:
                            topic = "system/" + DeviceID + "/conf_data";
                            payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                            break;
 
                    }
                    // The outgoing payload is logged before the first publish.
                    Messages.Add(Encoding.UTF8.GetString(payload));

                    // Each attempt publishes and then waits 15 s. A reply cancels the token,
                    // ending the loop through OperationCanceledException. Without a reply, 3
                    // attempts take about 45 s, then the error box is shown and the session
                    // closed.
                    if (_numberOfAttempts > 0)
                    {
                        for (int i = 0; i < _numberOfAttempts; i++)
                        {
                            await SendMessage(topic, payload, token);
                        }

                        MessageBox.Show(Translations.RemoteConfigMqttError, Translations.RemoteConfigWarning, MessageBoxButton.OK, MessageBoxImage.Hand);
                        Disconnect();
                    }
                    else
                    {
                        // Republishes every 15 s until a reply or StopSendingMessages cancels the
                        // token.
                        while (true)
                        { 
                            await SendMessage(topic, payload, token);
                        }
                    }

                }, token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Publishes, then waits 15 s unless the message's token is cancelled. The token comes from
        /// the caller, because a reply cancels it and the next message replaces TokenSource right
        /// after. Cancellation surfaces as OperationCanceledException, and a full wait returns
        /// normally.
        /// </summary>
        private async Task SendMessage(string topic, byte[] payload, CancellationToken token)
        {
            // Publishes before waiting, so even an immediate cancel still sends this attempt once.
            await Client.PublishAsync(new MqttApplicationMessage()
            {
                Topic = topic,
                Payload = new ReadOnlySequence<byte>(payload)
            });

            // Checks the token repeatedly for the whole 15 seconds, so a cancel ends the wait
            // almost at once.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 15)
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
            }
            watch.Stop();
        }

        /// <summary>
        /// Cancels the wait in flight, empties the queue and resets progress. A later reply then
        /// finds nothing to send. Any exception is discarded.
        /// </summary>
        public void StopSendingMessages()
        {   
            try
            {
                TokenSource?.Cancel();
                DeviceSettingsMessageQueue.Clear();
                AllMessagesAmount = 0;
                Application.Current.Dispatcher.Invoke(() =>
                {
                    CurrentMessageNumber = 0;
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// async void; publishes one dequeued request. GetLog, GetLine and GetBlock are also stored
        /// in MqttParser.Instance.MessageSend, so the parser knows which request a reply answers.
        /// </summary>
        private async void SendNextMessage()
        {
            if (Client == null)
            {
                return;
            }

            if (!Client.IsConnected)
            {
                return;
            }

            if (!MessageQueue.TryDequeue(out var msg))
            {
                return;
            }

            string topic = "";
            byte[] payload = new byte[0];

            switch (msg.Type)
            {
                case MessageSendType.ConfPing:
                    topic = "system/" + DeviceID + "/conf_data";
                    payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                    break;
                case MessageSendType.ConfRemote:
                    topic = "system/" + DeviceID + "/conf_data";
                    payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                    break;

                case MessageSendType.GetLog:
                    topic = "system/" + DeviceID + "/log_internal_get";
                    // With InstallerCode abc, Num 5 and Count 20, the payload is "abc/5/20//".
                    payload = Encoding.UTF8.GetBytes($"{InstallerCode}/{msg.Num}/{msg.Count}//");
                    MqttParser.Instance.MessageSend = msg;
                    break;

                case MessageSendType.GetLine:
                    topic = "system/" + DeviceID + "/line_name_read";
                    payload = Encoding.UTF8.GetBytes($"{InstallerCode}/{msg.Num}//");
                    MqttParser.Instance.MessageSend = msg;
                    break;
                case MessageSendType.SetLine:
                    topic = "system/" + DeviceID + "/line_name_set";
                    // Value is appended as is, so a name holding a slash adds another field to the
                    // payload.
                    payload = Encoding.UTF8.GetBytes($"{InstallerCode}/{msg.Num}/{msg.Value}");
                    break;
                case MessageSendType.SendText:
                    topic = "system/" + DeviceID + "/message";
                    payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                    break;
                case MessageSendType.SetBlock:
                    topic = "system/" + DeviceID + "/block_system_set";
                    payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                    break;
                case MessageSendType.Update:
                    topic = "system/" + DeviceID + "/update_request";
                    payload = Encoding.UTF8.GetBytes(InstallerCode + "/").Concat(msg.Bytes).ToArray();
                    break;
                case MessageSendType.GetBlock:
                    topic = "system/" + DeviceID + "/block_system_get";
                    payload = Encoding.UTF8.GetBytes($"{InstallerCode}/");
                    MqttParser.Instance.MessageSend = msg;
                    break;
                case MessageSendType.Version:
                    topic = "system/" + DeviceID + "/version";
                    payload = Encoding.UTF8.GetBytes($"{InstallerCode}/");
                    break; 
            }

            await Client.PublishAsync(new MqttApplicationMessage()
            {
                Topic = topic,
                Payload = new ReadOnlySequence<byte>(payload),
            });
        }

        /// <summary>
        /// Clears the device list and update progress even when the session is already down; the
        /// timer stops only when there is a live session to close.
        /// </summary>
        public async void Disconnect()
        {
            if (Client != null)
            {
                UpdateModel.Instance.Progress = null;

                Devices.Clear();
               
                if (Client.IsConnected)
                {
                    timer.Enabled = false;
                    await Client.DisconnectAsync();
                }

            }
        }




        /// <summary>
        /// Writes to log_.txt in the working directory, replacing its contents with this one entry.
        /// The timestamp has seven fractional-second digits and the offset.
        /// </summary>
        public void logcreate_tm_id_inf(string a_inf)
        {
            string strLogFile = "log_.txt";
            string strMsg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffffffK") + ", " + a_inf;
            System.Console.WriteLine(strMsg);
            System.IO.File.WriteAllText(strLogFile, "\n\r" + strMsg);

        }

        /// <summary>
        /// Shows a message box only when a_quiet is false. It always writes to the console and
        /// appends to log_.txt with the method label in front.
        /// </summary>
        public void msgBox(string a_msg, bool a_quiet = true)
        {
            string strLogFile = "log_.txt";

            string strMethod = "msgBox(string a_msg, bool a_quiet=true), ";
            string strLogText = "\n\r" + strMethod;
            string strMsg = a_msg;
            if (!a_quiet)
                MessageBox.Show(strMethod + strMsg, "Information");
            System.Console.WriteLine(strMethod + strMsg);
            System.IO.File.AppendAllText(strLogFile, strLogText + strMsg);
        }
    }
}
