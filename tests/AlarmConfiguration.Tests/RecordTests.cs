using System;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.Users;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// Parser files each downloaded record under its first byte (Num), and the upload sends
        /// ToBytes as the record.
        /// </summary>
        [Fact]
        public void ListRecordsStartWithNumAndAreTheirSizeLong()
        {
            var records = new (byte[] Bytes, int Size)[]
            {
                (new Line { Num = 80 }.ToBytes(), Line.Size),
                (new Partition { Num = 80 }.ToBytes(), Partition.Size),
                (new Output { Num = 80 }.ToBytes(), Output.Size),
                (new User { Num = 80 }.ToBytes(), User.Size),
                (new KeyPadOptions { Num = 80 }.ToBytes(), KeyPadOptions.Size),
                (new Clip.Clip { Num = 80 }.ToBytes(), Clip.Clip.Size),
                (new ZonesCodes { Num = 80 }.ToBytes(), ZonesCodes.Size),
            };
            Assert.Equal(new[] { 56, 35, 36, 46, 22, 41, 37 }, Array.ConvertAll(records, r => r.Size));
            Assert.All(records, r => Assert.Equal(r.Size, r.Bytes.Length));
            Assert.All(records, r => Assert.Equal(80, r.Bytes[0]));
        }

        [Fact]
        public void CodeRecordsReadBackTheirSlotsAndRefuseShortData()
        {
            var zone = new ZonesCodes { Num = 3, TamperRestore = "384", AlarmEvent = "bad" };
            var back = ZonesCodes.FromBytes(zone.ToBytes());
            Assert.Equal((byte)3, back.Num);
            Assert.Equal("384", back.TamperRestore);
            Assert.Equal("134", back.AlarmEvent);

            var warnings = new MainWarnings { ProgrammingEndedEvent = "629" };
            Assert.Equal(warnings.ToBytes(), MainWarnings.FromBytes(warnings.ToBytes()).ToBytes());
            Assert.Equal((byte)'9', warnings.ToBytes()[MainWarnings.Size - 1]);

            var sms = new SmsMonitoring { ProgrammingStartedEnded = false };
            Assert.Equal(SmsMonitoring.Size, sms.ToBytes().Length);
            Assert.False(SmsMonitoring.FromBytes(sms.ToBytes()).ProgrammingStartedEnded);

            Assert.Throws<ArgumentException>(() => MainWarnings.FromBytes(new byte[MainWarnings.Size - 1]));
        }
    }
}
