using System;
using System.Text;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Log;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Users;
using Xunit;
using Hub = AlarmConfiguration.SystemLoaded.System;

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

        /// <summary>
        /// Report codes go to the panel in 3-byte slots; longer text is cut, and a zone
        /// code takes only three digits or '?'.
        /// </summary>
        [Fact]
        public void CodeRecordsReadBackTheirSlotsAndRefuseShortData()
        {
            var zone = new ZonesCodes { Num = 3, TamperRestore = "384", AlarmEvent = "bad" };
            var back = ZonesCodes.FromBytes(zone.ToBytes());
            Assert.Equal((byte)3, back.Num);
            Assert.Equal("384", back.TamperRestore);
            Assert.Equal("134", back.AlarmEvent);

            var alarm = new AlarmCodes { FireCodeRestore = "1234" };
            Assert.Equal("123", AlarmCodes.FromBytes(alarm.ToBytes()).FireCodeRestore);

            var warnings = new MainWarnings { ProgrammingEndedEvent = "629" };
            Assert.Equal(warnings.ToBytes(), MainWarnings.FromBytes(warnings.ToBytes()).ToBytes());
            Assert.Equal((byte)'9', warnings.ToBytes()[MainWarnings.Size - 1]);

            var sms = new SmsMonitoring { ProgrammingStartedEnded = false };
            Assert.Equal(SmsMonitoring.Size, sms.ToBytes().Length);
            Assert.False(SmsMonitoring.FromBytes(sms.ToBytes()).ProgrammingStartedEnded);

            Assert.Throws<ArgumentException>(() => MainWarnings.FromBytes(new byte[MainWarnings.Size - 1]));
        }

        /// <summary>
        /// A text setting reads back as typed, without the zero padding of its
        /// field; phone numbers are stored without the spaces around them, and an account code
        /// with a space is refused.
        /// </summary>
        [Fact]
        public void TextSettingsReadBackAsTypedAndRefuseSpaces()
        {
            var hub = Hub.Instance;
            hub.CurrentSystem = TestSupport.NewSystem();
            Assert.True(hub.LoadComponents());

            hub.CommunicationGSM.GPRS_APN = "web";
            Assert.Equal("web", hub.CommunicationGSM.GPRS_APN);
            hub.SystemTimers.NtpServer = "pool.ntp.org";
            Assert.Equal("pool.ntp.org", hub.SystemTimers.NtpServer);

            var station = hub.MonitoringSettings[0];
            station.PhoneNumber = " 123456 ";
            Assert.Equal("123456", station.PhoneNumber);
            station.Account_1 = "AB";
            station.Account_1 = "1 2";
            Assert.Equal("AB", station.Account_1);
            var sms = hub.SmsNotificationSettings[0];
            sms.Phone = " 600100200 ";
            Assert.Equal("600100200", sms.Phone);
        }

        /// <summary>
        /// A 64-byte event of the panel's log, as Parser (USB) and MqttParser (broker)
        /// read it: seconds since 1970, partition, report code, zone or user and two names; every
        /// report code has a text.
        /// </summary>
        [Fact]
        public void LogEntryReadsThePanelsRecordAndRefusesShortData()
        {
            var data = new byte[LogEntry.Size + 1];
            BitConverter.GetBytes(1714550400L).CopyTo(data, 0);
            data[8] = 2;
            BitConverter.GetBytes((ushort)MonitoringReportCode.FireEvent).CopyTo(data, 9);
            BitConverter.GetBytes(12).CopyTo(data, 11);
            Encoding.UTF8.GetBytes("Ground floor").CopyTo(data, 15);
            Encoding.UTF8.GetBytes("Kitchen window").CopyTo(data, 39);

            var entry = LogEntry.FromBytes(7, data);

            Assert.Equal(64, LogEntry.Size);
            Assert.Equal(7, entry.Num);
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), entry.DateTime);
            Assert.Equal(2, entry.PartitionNum);
            Assert.Equal(MonitoringReportCode.FireEvent, entry.Code);
            Assert.Equal(Translations.LogFireEvent, entry.CodeName);
            Assert.Equal(12, entry.ZoneUser);
            Assert.Equal("Ground floor", entry.PartitionName);
            Assert.Equal("Kitchen window", entry.ZoneUserName);
            foreach (MonitoringReportCode code in Enum.GetValues(typeof(MonitoringReportCode)))
            {
                BitConverter.GetBytes((ushort)code).CopyTo(data, 9);
                Assert.False(LogEntry.FromBytes(1, data).CodeName.StartsWith("[["), $"{code} has no text");
            }
            Assert.Throws<ArgumentException>(() => LogEntry.FromBytes(1, new byte[LogEntry.Size - 1]));
        }
    }
}
