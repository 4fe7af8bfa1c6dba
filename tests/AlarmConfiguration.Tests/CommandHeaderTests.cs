using System;
using AlarmConfiguration.Interfaces;
using AlarmConfiguration.Structs;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class CommandHeaderTests
    {
        [Fact]
        public void FrameCarriesPreambleLengthCommandAndPayload()
        {
            var header = new CommandHeader { Length = 3, Command = Commands.COMMAND_SCAN };
            var frame = header.ToBytes(new byte[] { 1, 2, 3 });

            Assert.Equal(CommandHeader.Size + 3, frame.Length);
            Assert.Equal(new byte[] { 0xFE, 0xFE }, frame[..2]);
            var back = CommandHeader.FromBytes(frame);
            Assert.Equal(3, back.Length);
            Assert.Equal(Commands.COMMAND_SCAN, back.Command);
            Assert.Equal(new byte[] { 1, 2, 3 }, frame[12..]);
        }

        [Fact]
        public void CrcCoversPayloadWithPreambleAndCrcZeroed()
        {
            var header = new CommandHeader { Length = 1, Command = Commands.COMMAND_SCAN };
            var a = header.ToBytes(new byte[] { 1 });
            var b = header.ToBytes(new byte[] { 2 });
            Assert.NotEqual(BitConverter.ToUInt16(a, 4), BitConverter.ToUInt16(b, 4));

            // CRC-16/CCITT-FALSE over the frame with bytes 0-1 and 4-5 zero.
            var zeroed = (byte[])a.Clone();
            zeroed[0] = zeroed[1] = zeroed[4] = zeroed[5] = 0;
            ushort crc = 0xFFFF;
            foreach (var value in zeroed)
            {
                crc ^= (ushort)(value << 8);
                for (var i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            Assert.Equal(crc, BitConverter.ToUInt16(a, 4));
        }

        [Fact]
        public void ShortHeaderIsRefused()
        {
            Assert.Null(CommandHeader.FromBytes(new byte[CommandHeader.Size - 1]));
        }

        [Fact]
        public void StringCopiesClearOrTruncateWhenTooLong()
        {
            var bytes = new byte[] { 9, 9, 9, 9 };
            ByteHelpers.CopyStringOrClear("abcde", bytes, 0, 4);
            Assert.Equal(new byte[4], bytes);

            ByteHelpers.CopyStringOrTrancuate("abcde", bytes, 0, 4);
            Assert.Equal(new byte[] { (byte)'a', (byte)'b', (byte)'c', (byte)'d' }, bytes);
        }
    }
}
