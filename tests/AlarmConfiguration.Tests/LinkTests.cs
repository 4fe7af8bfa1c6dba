using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AlarmConfiguration.Structs;
using AlarmConfiguration.UartCommunication;
using Xunit;

namespace AlarmConfiguration.Tests
{
    using Communication = AlarmConfiguration.UartCommunication.Communication;

    /// <summary>
    /// The local link. A socat pseudo-terminal pair stands in for the USB cable: the link opens
    /// one end, the test reads and writes the other. Tests that open Communication.Instance share
    /// the "Communication" collection so they never run at the same time.
    /// </summary>
    [Collection("Communication")]
    public class LinkTests
    {
        private static (Process Socat, string App, string Panel) Cable()
        {
            var dir = Directory.CreateTempSubdirectory("link").FullName;
            var (app, panel) = (Path.Combine(dir, "app"), Path.Combine(dir, "panel"));
            var socat = Process.Start("socat", $"pty,raw,echo=0,link={app} pty,raw,echo=0,link={panel}");
            for (var i = 0; i < 50 && !(File.Exists(app) && File.Exists(panel)); i++) Thread.Sleep(100);
            return (socat, app, panel);
        }

        private static FileStream Open(string path) =>
            new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);

        /// <summary>
        /// Collects the frames arriving on the stream until count of them came or 3 s passed.
        /// </summary>
        private static List<(CommandHeader Header, byte[] Data)> Frames(Stream stream, int count)
        {
            var frames = new List<(CommandHeader, byte[])>();
            var done = new ManualResetEventSlim();
            Task.Run(() => Communication.ReadFrames(stream, (header, data) =>
            {
                frames.Add((header, data));
                if (frames.Count == count) done.Set();
            }));
            done.Wait(3000);
            return frames;
        }

        [Fact]
        public void SentFramesCarryHeaderLengthCrcAndPayload()
        {
            var (socat, app, panel) = Cable();
            try
            {
                using var other = Open(panel);
                Communication.Instance.OpenPort(app);
                Communication.Instance.SendCommand(Commands.COMMAND_LOG_GET, new byte[] { 5, 0, 100, 0 });

                var raw = new byte[CommandHeader.Size + 4];
                Task.Run(() => { for (var read = 0; read < raw.Length;) read += other.Read(raw, read, raw.Length - read); }).Wait(3000);
                Assert.Equal(new byte[] { 0xFE, 0xFE, 4, 0 }, raw[..4]);
                Assert.Equal(new byte[] { 0x38, 0 }, raw[10..12]);
                Assert.Equal(new byte[] { 5, 0, 100, 0 }, raw[12..]);
                Assert.Equal(new CommandHeader { Length = 4, Command = Commands.COMMAND_LOG_GET }.ToBytes(raw[12..]), raw);

                PasswordInformation.Instance.Password = 123456;
                CommandSend.DateTimeSet(new DateTime(2024, 5, 6, 7, 8, 9));
                CommandSend.LineValueGet();
                CommandSend.LineSignalGet();
                CommandSend.SetPassword();
                var frames = Frames(other, 5);
                Assert.Equal(new[] { Commands.COMMAND_TIME_SET, Commands.COMMAND_DATE_SET, Commands.COMMAND_LINE_VALUES_GET,
                    Commands.COMMAND_LINE_SIGNAL_GET, Commands.COMMAND_PASSWORD_SET }, frames.Select(f => f.Header.Command));
                Assert.Equal(new byte[] { 7, 8, 9 }, frames[0].Data);
                Assert.Equal(new byte[] { 6, 5, 24 }, frames[1].Data);
                Assert.Empty(frames[2].Data);
                Assert.Equal(123456, BitConverter.ToInt32(frames[4].Data));
                Assert.Equal(4, frames[4].Header.Length);
            }
            finally
            {
                Communication.Instance.ClosePort();
                socat.Kill();
            }
        }

        [Fact]
        public void ReaderHandsOnGoodFramesAndDropsBadCrcAndNoise()
        {
            var link = Communication.Instance;
            var first = link.GetCommand(Commands.COMMAND_VERSION_GET);
            var bad = link.GetCommand(Commands.COMMAND_LINE_GET, new byte[] { 1 });
            bad[^1] ^= 0xFF;
            var second = link.GetCommand(Commands.COMMAND_LOG_GET, new byte[] { 1, 2, 3, 4 });
            var stream = new MemoryStream(new byte[] { 0x00, 0xFE, 0x13 }.Concat(first).Concat(bad).Concat(second).ToArray());

            var frames = new List<(CommandHeader Header, byte[] Data)>();
            Communication.ReadFrames(stream, (header, data) => frames.Add((header, data)));

            Assert.Equal(new[] { Commands.COMMAND_VERSION_GET, Commands.COMMAND_LOG_GET }, frames.Select(f => f.Header.Command));
            Assert.Empty(frames[0].Data);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, frames[1].Data);
        }

        [Fact]
        public async Task FindPortReturnsThePortThatAnswersElseEmpty()
        {
            var (socat, app, panel) = Cable();
            try
            {
                Assert.Equal("", await Communication.Instance.FindPort(app));

                using var other = Open(panel);
                _ = Task.Run(() => Communication.ReadFrames(other, (header, data) =>
                {
                    var pong = Communication.Instance.GetCommand(Commands.COMMAND_PONG_PING_PC);
                    other.Write(pong, 0, pong.Length);
                }));
                Assert.Equal(app, await Communication.Instance.FindPort(app));
            }
            finally
            {
                socat.Kill();
            }
        }
    }
}
