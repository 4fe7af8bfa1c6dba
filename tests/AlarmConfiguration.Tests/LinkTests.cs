/*
 * Tests the local serial link of Communication: the byte layout of frames it sends, how ReadFrames
 * splits a byte stream back into frames, the CRC the panel checks, and how FindPort picks a port.
 * The send and FindPort tests open the app end of a Cable through the shared
 * Communication.Instance, while the test reads or answers on the panel end. The Frames helper runs
 * ReadFrames on a background task and collects what arrives, waiting a bounded time. Other tests
 * build frames with GetCommand and parse them from a MemoryStream, with no port involved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AlarmConfiguration.Diagnostic;
using AlarmConfiguration.Structs;
using AlarmConfiguration.UartCommunication;
using Xunit;

namespace AlarmConfiguration.Tests
{
    using Communication = AlarmConfiguration.UartCommunication.Communication;

    /// <summary>
    /// The local link over a socat cable (TestSupport.Cable): the link opens one end, the test
    /// plays the panel on the other.
    /// </summary>
    public class LinkTests
    {
        /// <summary>
        /// Collects the frames arriving on the stream until count of them came or 3 s passed.
        /// </summary>
        private static List<(CommandHeader Header, byte[] Data)> Frames(Stream stream, int count)
        {
            var frames = new List<(CommandHeader, byte[])>();
            var done = new ManualResetEventSlim();
            // ReadFrames keeps reading on its own task, so frames arriving after the count is
            // reached still land in the list.
            Task.Run(() => Communication.ReadFrames(stream, (header, data) =>
            {
                frames.Add((header, data));
                if (frames.Count == count) done.Set();
            }));
            // After 3 s the list is returned as it stands, possibly with fewer than count frames,
            // so a missing frame shows up as a failed assertion rather than a hang.
            done.Wait(3000);
            return frames;
        }

        /// <summary>
        /// The commands sent over the link: the USB log request, the clock, the zone polls, the
        /// installer PIN and an output switched on the diagnostic page.
        /// </summary>
        [Fact]
        public async Task SentFramesCarryHeaderLengthCrcAndPayload()
        {
            using var cable = new Cable();
            try
            {
                using var other = cable.OpenPanel();
                Communication.Instance.OpenPort(cable.App);
                Communication.Instance.SendCommand(Commands.COMMAND_LOG_GET, new byte[] { 5, 0, 100, 0 });

                // A 4-byte payload after the header; payload bytes start at index 12 here, which
                // matches a CommandHeader.Size of 12.
                var raw = new byte[CommandHeader.Size + 4];
                await Task.Run(() => other.ReadExactly(raw)).WaitAsync(TimeSpan.FromSeconds(3));
                // Two 0xFE preamble bytes, then the payload length 4 as a little-endian 16-bit
                // value.
                Assert.Equal(new byte[] { 0xFE, 0xFE, 4, 0 }, raw[..4]);
                // Bytes 10-11 carry the command code.
                Assert.Equal(new byte[] { 0x38, 0 }, raw[10..12]);
                Assert.Equal(new byte[] { 5, 0, 100, 0 }, raw[12..]);

                PasswordInformation.Instance.Password = 123456;
                // The clock goes out as two frames: time as hour, minute, second (7, 8, 9) and
                // date as day, month, two-digit year (6, 5, 24).
                CommandSend.DateTimeSet(new DateTime(2024, 5, 6, 7, 8, 9));
                CommandSend.LineValueGet();
                CommandSend.LineSignalGet();
                CommandSend.SetPassword();
                new DiagnosticOutputValues(3).TurnOnCommand.Execute(null);
                var frames = Frames(other, 6);
                Assert.Equal(new[] { Commands.COMMAND_TIME_SET, Commands.COMMAND_DATE_SET, Commands.COMMAND_LINE_VALUES_GET,
                    Commands.COMMAND_LINE_SIGNAL_GET, Commands.COMMAND_PASSWORD_SET, Commands.COMMAND_OUTPUT_STATE_SET }, frames.Select(f => f.Header.Command));
                Assert.Equal(new byte[] { 7, 8, 9 }, frames[0].Data);
                Assert.Equal(new byte[] { 6, 5, 24 }, frames[1].Data);
                Assert.Empty(frames[2].Data);
                // The PIN 123456 travels as a 4-byte little-endian integer.
                Assert.Equal(123456, BitConverter.ToInt32(frames[4].Data));
                Assert.Equal(4, frames[4].Header.Length);
                Assert.Equal(new byte[] { 3, (byte)OutputStateChanged.OutputState.On }, frames[5].Data);
            }
            finally
            {
                // The port belongs to the shared Instance, so it is closed even on failure to
                // leave it free for other tests.
                Communication.Instance.ClosePort();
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
            // The leading bytes include a lone 0xFE not followed by a second one, so the reader
            // must resynchronise on a full preamble. The flipped last byte makes the middle
            // frame's CRC mismatch.
            var stream = new MemoryStream(new byte[] { 0x00, 0xFE, 0x13 }.Concat(first).Concat(bad).Concat(second).ToArray());

            var frames = new List<(CommandHeader Header, byte[] Data)>();
            // Runs synchronously and returns once the MemoryStream is exhausted.
            Communication.ReadFrames(stream, (header, data) => frames.Add((header, data)));

            Assert.Equal(new[] { Commands.COMMAND_VERSION_GET, Commands.COMMAND_LOG_GET }, frames.Select(f => f.Header.Command));
            Assert.Empty(frames[0].Data);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, frames[1].Data);
        }

        /// <summary>
        /// The panel checks CRC-16/CCITT-FALSE over the frame with the preamble (bytes 0-1) and
        /// the CRC (4-5) zeroed; a header shorter than its size is refused.
        /// </summary>
        [Fact]
        public void CrcCoversFrameWithPreambleAndCrcZeroedAndShortHeaderIsRefused()
        {
            var frame = Communication.Instance.GetCommand(Commands.COMMAND_SCAN, new byte[] { 1 });

            var zeroed = (byte[])frame.Clone();
            zeroed[0] = zeroed[1] = zeroed[4] = zeroed[5] = 0;
            // CRC-16/CCITT-FALSE: start 0xFFFF, polynomial 0x1021, most significant bit first, no
            // final XOR.
            ushort crc = 0xFFFF;
            foreach (var value in zeroed)
            {
                crc ^= (ushort)(value << 8);
                for (var i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            // The CRC is stored little-endian at bytes 4-5.
            Assert.Equal(crc, BitConverter.ToUInt16(frame, 4));
            Assert.Null(CommandHeader.FromBytes(new byte[CommandHeader.Size - 1]));
        }

        [Fact]
        public async Task FindPortReturnsThePortThatAnswersElseEmpty()
        {
            using var cable = new Cable();
            // Nothing answers on the other end yet, so the probe gets no reply and FindPort yields
            // an empty string.
            Assert.Equal("", await Communication.Instance.FindPort(cable.App));

            using var other = cable.OpenPanel();
            _ = Task.Run(() => Communication.ReadFrames(other, (header, data) =>
            {
                var pong = Communication.Instance.GetCommand(Commands.COMMAND_PONG_PING_PC);
                other.Write(pong, 0, pong.Length);
            }));
            Assert.Equal(cable.App, await Communication.Instance.FindPort(cable.App));
        }
    }
}
