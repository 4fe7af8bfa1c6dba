using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.UartCommunication
{
    /// <summary>
    /// The local link to the panel over its USB serial port. Frames go out as Structs/CommandHeader
    /// builds them; incoming bytes are cut into frames and handed to Parser. PingChecker keeps the
    /// link alive while the port is open.
    /// </summary>
    public class Communication
    {
        private static readonly Lazy<Communication> _instance = new Lazy<Communication>(() => new Communication());
        public static Communication Instance => _instance.Value;

        /// <summary>
        /// True when the port opens, false when it closes.
        /// </summary>
        public event EventHandler<bool> Connected;
        /// <summary>
        /// Raised when the panel stops answering and the port has been closed.
        /// </summary>
        public event EventHandler Disconnected;
        public event EventHandler<bool> NetworkAvailabilityChanged;

        private SerialPort Port { get; set; }
        private PingChecker Checker { get; } = new PingChecker();
        private readonly object _writeLock = new object();

        private Communication()
        {
            Checker.Disconnected += Checker_Disconnected;
        }

        #region Port
        public bool IsConnected()
        {
            return Port != null && Port.IsOpen;
        }

        /// <summary>
        /// Pings the panel on each port name (those the machine lists unless names are given) and
        /// returns the first one that answers with a frame, or "" when none does.
        /// </summary>
        public async Task<string> FindPort(params string[] portNames)
        {
            foreach (var name in portNames.Length > 0 ? portNames : SerialPort.GetPortNames())
            {
                var answered = new TaskCompletionSource<bool>();
                try
                {
                    using (var port = NewPort(name))
                    {
                        port.Open();
                        var reader = Task.Run(() => ReadFrames(port.BaseStream, (header, data) => answered.TrySetResult(true)));
                        var ping = GetCommand(Commands.COMMAND_PING_PONG_PC);
                        port.Write(ping, 0, ping.Length);
                        await Task.WhenAny(answered.Task, Task.Delay(1000));
                    }
                }
                catch (Exception)
                {
                    // A port that is busy or gone is skipped.
                }
                if (answered.Task.IsCompleted) return name;
            }
            return "";
        }

        public void OpenPort(string name)
        {
            var port = NewPort(name);
            port.Open();
            Port = port;
            Task.Run(() => ReadFrames(port.BaseStream, Received));
            Checker.Start();
            Connected?.Invoke(this, true);
        }

        public void ClosePort()
        {
            Checker.Stop();
            Port?.Close();
            Port = null;
            Connected?.Invoke(this, false);
        }

        /// <summary>
        /// The panel went silent for 10 s (PingChecker) or the remote link takes over
        /// (MqttConnection): the port is closed.
        /// </summary>
        public void Checker_Disconnected(object sender, EventArgs e)
        {
            ClosePort();
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        public void CheckNetworkConnection()
        {
            NetworkAvailabilityChanged?.Invoke(this, NetworkInterface.GetIsNetworkAvailable());
        }

        private static SerialPort NewPort(string name)
        {
            return new SerialPort(name, 115200);
        }
        #endregion

        #region Frames
        /// <summary>
        /// The frame for a command: the 12-byte header with Length = data length, then the data.
        /// </summary>
        public byte[] GetCommand(Commands command, byte[] data = null)
        {
            data = data ?? new byte[0];
            return new CommandHeader { Length = (ushort)data.Length, Command = command }.ToBytes(data);
        }

        /// <summary>
        /// Writes the frame to the panel; without an open port there is no panel and nothing is sent.
        /// </summary>
        public void SendCommand(Commands command, byte[] data = null)
        {
            var frame = GetCommand(command, data);
            lock (_writeLock)
            {
                if (IsConnected()) Port.Write(frame, 0, frame.Length);
            }
        }

        private void Received(CommandHeader header, byte[] data)
        {
            Checker.ResetDateTime();
            Parser.Instance.ParseCommand(header, data);
        }

        /// <summary>
        /// Reads the stream until it ends or is closed, cutting the bytes into frames: preamble
        /// 0xFE 0xFE, header, Length bytes of data. Each frame whose CRC checks is handed to
        /// handle; one that fails is dropped whole, and bytes before a preamble are skipped.
        /// </summary>
        public static void ReadFrames(Stream stream, Action<CommandHeader, byte[]> handle)
        {
            var buffer = new List<byte>();
            var chunk = new byte[4096];
            while (true)
            {
                int count;
                try
                {
                    count = stream.Read(chunk, 0, chunk.Length);
                }
                catch (Exception)
                {
                    // Closing the port ends the read.
                    return;
                }
                if (count == 0) return;
                buffer.AddRange(chunk.Take(count));

                while (true)
                {
                    var start = Enumerable.Range(0, Math.Max(buffer.Count - 1, 0))
                        .FirstOrDefault(i => buffer[i] == 0xFE && buffer[i + 1] == 0xFE, -1);
                    // Without a preamble only a last 0xFE may still begin one.
                    buffer.RemoveRange(0, start >= 0 ? start : buffer.Count - (buffer.LastOrDefault() == 0xFE ? 1 : 0));
                    if (start < 0 || buffer.Count < CommandHeader.Size) break;

                    var header = CommandHeader.FromBytes(buffer.Take(CommandHeader.Size).ToArray());
                    var size = CommandHeader.Size + header.Length;
                    if (buffer.Count < size) break;

                    var frame = buffer.Take(size).ToArray();
                    buffer.RemoveRange(0, size);
                    var data = frame.Skip(CommandHeader.Size).ToArray();
                    // Rebuilding the frame from its header and data recomputes the CRC.
                    if (header.ToBytes(data).SequenceEqual(frame)) handle(header, data);
                }
            }
        }
        #endregion
    }
}
