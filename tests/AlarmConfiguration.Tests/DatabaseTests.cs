using System;
using System.IO;
using System.Linq;
using AlarmConfiguration.Clip;
using AlarmConfiguration.Data;
using AlarmConfiguration.Database;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.Users;
using Microsoft.Data.Sqlite;
using Xunit;

// The database, the hub and the serial link are process-wide singletons: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlarmConfiguration.Tests
{
    public class DatabaseTests
    {
        static DatabaseTests()
        {
            if (Environment.GetEnvironmentVariable("XDG_DATA_HOME") == null)
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("h1-").FullName);
            }
        }

        private static DatabaseConnection Db => DatabaseConnection.Instance;

        private static AlarmSystem NewSystem()
        {
            var name = Guid.NewGuid().ToString();
            Db.AlarmSystemInsert(name);
            return Db.AlarmSystems().Single(s => s.Name == name);
        }

        private static SqliteConnection OpenRaw(string password)
        {
            var connection = new SqliteConnection($"Data Source={Db.Connection.DataSource};Pooling=False");
            connection.Open();
            if (password != null) connection.OpenWithPassword(password);
            new SqliteCommand("SELECT count(*) FROM Systems;", connection).ExecuteScalar();
            return connection;
        }

        [Fact]
        public void InstallationKeepsItsPinUntilClearedAndLeavesWithItsRows()
        {
            var system = NewSystem();
            Assert.Null(Db.AlarmSystemPinCodeGet(system));

            Db.AlarmSystemPinCodeUpdate(system, 1234);
            Assert.Equal(1234, Db.AlarmSystemPinCodeGet(system));
            Db.AlarmSystemPinCodeUpdate(system, null);
            Assert.Null(Db.AlarmSystemPinCodeGet(system));

            var other = NewSystem();
            Db.UsersUpdate(system.Id, new[] { new User { Num = 1, Name = "A" } });
            Db.ClipUpdate(system.Id, new[] { new Clip.Clip { Num = 1, Phone = "123" } });
            Db.UsersUpdate(other.Id, new[] { new User { Num = 1, Name = "B" } });
            Db.RemoveSystem(system.Id);

            Assert.DoesNotContain(Db.AlarmSystems(), s => s.Id == system.Id);
            Assert.Empty(Db.Users(system.Id));
            Assert.Empty(Db.Clip(system.Id));
            Assert.Single(Db.Users(other.Id));
            var orphans = new SqliteCommand("SELECT count(*) FROM ClipOutput WHERE clip_id NOT IN (SELECT id FROM Clip);", Db.Connection);
            Assert.Equal(0L, orphans.ExecuteScalar());
        }

        [Fact]
        public void PasswordChangeNeedsTheOldOneAndRekeysTheFile()
        {
            var old = Properties.Settings.Default.DatabasePassword;
            Assert.ThrowsAny<SqliteException>(() => OpenRaw(null).Dispose());

            Assert.ThrowsAny<SqliteException>(() => Db.ChangePassword(old + "x", "new-secret"));
            OpenRaw(old).Dispose();

            Db.ChangePassword(old, "new-secret");
            Assert.Equal("new-secret", Properties.Settings.Default.DatabasePassword);
            OpenRaw("new-secret").Dispose();
            Assert.ThrowsAny<SqliteException>(() => OpenRaw(old).Dispose());
            Assert.NotEmpty(Db.AlarmSystems());
        }

        [Fact]
        public void ZonesPartitionsOutputsAndKeypadOptionsComeBackAsWritten()
        {
            var id = NewSystem().Id;
            var line = new Line
            {
                Num = 1, Name = "Hall", SerialNumber = "1A2B3C", PartitionO = Line.Partition.Partition_2, TypeO = Line.LineType.Fire24,
                VerificationO = Line.VerificationType.SequenceDetection, ErrorTriggerEnabled = true, ErrorTriggerDays = 2,
                ErrorTriggerTime = DateTime.MinValue.AddHours(3).AddMinutes(4), RadioSensitivityTypeO = Line.RadioSensitivity.High
            };
            var partition = new Partition { Num = 1, Name = "Home", Active = true, ExitTimeSpecial = 45, MonitoringO = Partition.MonitoringType.Monitoring_3 };
            var output = new Output { Num = 1, Name = "Siren", SerialNumber = "FF", OutO = Output.OutputType.ConstantNC, ActionO = Output.ActionType.Line, LineNum = 7 };
            var options = new KeyPadOptions { Num = 1, LCDBlanking = true, BacklightTime = 90 };
            options.Functions[5] = KeyPadOptions.FunctionKeys.GongSwitch;

            Db.LinesUpdate(id, new[] { line });
            Db.PartitionsUpdate(id, new[] { partition });
            Db.OutputsUpdate(id, new[] { output });
            Db.KeyPadsOptionsUpdate(id, new[] { options });

            Assert.Equal(line.ToBytes(), Db.Lines(id).Single().ToBytes());
            Assert.Equal(partition.ToBytes(), Db.Partitions(id).Single().ToBytes());
            Assert.Equal(output.ToBytes(), Db.Outputs(id).Single().ToBytes());
            Assert.Equal(options.ToBytes(), Db.KeyPadOptions(id).Single().ToBytes());
        }

        [Fact]
        public void UsersTheirCodesAndClipComeBackAsWritten()
        {
            var id = NewSystem().Id;
            var user = new User
            {
                Num = 2, Name = "Ann", Code = "0246", PartitionO = User.Partition.Partition_1 | User.Partition.Partition_8, TimeEnabled = true,
                DaysO = User.Days.Monday | User.Days.Sunday, TimeFrom = DateTime.MinValue.AddHours(7).AddMinutes(5), KeeperCode = true
            };
            var codes = new UsersGeneral { MainUserCode = "0001", InstallerCode = "9999", Length = UsersGeneral.CodeLength.Digits_6 };
            var clip = new Clip.Clip { Num = 1, Phone = "+48600100200", Active = true };
            clip.ControlTypeO[18] = Clip.Clip.ClipControlType.Switch;

            Db.UsersUpdate(id, new[] { user });
            Db.UsersGeneralUpdate(id, codes);
            Db.ClipUpdate(id, new[] { clip });

            Assert.Equal(user.ToBytes(), Db.Users(id).Single().ToBytes());
            Assert.Equal(codes.ToBytes(), Db.UsersGeneral(id).ToBytes());
            Assert.Equal(clip.ToBytes(), Db.Clip(id).Single().ToBytes());
        }

        [Fact]
        public void SystemAndCommunicationSettingsComeBackAsWrittenAndDefaultWhenNeverSaved()
        {
            var id = NewSystem().Id;
            Assert.Equal(new SystemGeneral().ToBytes(), Db.SystemGeneral(id).ToBytes());

            var timers = Db.SystemTimers(id);
            timers.TimeZoneHours = -5;
            timers.NtpServer = "ntp.test";
            var general = new SystemGeneral { FastArm = true, EOLResistor = SystemGeneral.Resistor.R4k7, BatCharging = SystemGeneral.BatteryCharging.Load_1_60A };
            var sound = new SystemSound { SabSound = SystemSound.SabotageSound.Buzzer };
            var gsm = new CommunicationGSM { GPRS_APN = "apn.test", SIM_PinCode = "0000" };
            var cloud = new CommunicationCloud { Connection = CommunicationCloud.ConnectionType.Gprs_TcpIp, CloudAddress = "cloud.test", Port = 1883 };
            var tcp = new CommunicationTcpIp { Connection = CommunicationTcpIp.ConnectionType.WiFi, Ssid = "home", DhcpOn = true };
            var monitoring = new Data.MonitoringOptions { MonitoringConnectionEvery = DateTime.MinValue.AddHours(6).AddMinutes(30) };

            Db.SystemTimersUpdate(id, timers);
            Db.SystemGeneralUpdate(id, general);
            Db.SystemSoundUpdate(id, sound);
            Db.CommunicationGSMUpdate(id, gsm);
            Db.CommunicationCloudUpdate(id, cloud);
            Db.CommunicationTcpIpUpdate(id, tcp);
            Db.MonitoringOptionsUpdate(id, monitoring);

            Assert.Equal(timers.ToBytes(), Db.SystemTimers(id).ToBytes());
            Assert.Equal(general.ToBytes(), Db.SystemGeneral(id).ToBytes());
            Assert.Equal(sound.ToBytes(), Db.SystemSound(id).ToBytes());
            Assert.Equal(gsm.ToBytes(), Db.CommunicationGSM(id).ToBytes());
            Assert.Equal(cloud.ToBytes(), Db.CommunicationCloud(id).ToBytes());
            Assert.Equal(tcp.ToBytes(), Db.CommunicationTcpIp(id).ToBytes());
            Assert.Equal(monitoring.ToBytes(), Db.MonitoringOptions(id).ToBytes());
        }

        [Fact]
        public void ReportCodesComeBackAsWritten()
        {
            var id = NewSystem().Id;
            var zone = new ZonesCodes { Num = 1, FaultEvent = "373", NoActivityRestore = "392" };
            var warnings = Db.MainWarnings(id);
            warnings.RelayProblemEvent = "321";
            warnings.ProgrammingEndedEvent = "629";
            var sms = new SmsMonitoring { AlarmPanic = false, ZonesFault = false, ProgrammingStartedEnded = false };

            Db.ZonesCodesUpdate(id, new[] { zone });
            Db.MainWarningsUpdate(id, warnings);
            Db.SmsMonitoringUpdate(id, sms);

            Assert.Equal(zone.ToBytes(), Db.ZonesCodes(id).Single().ToBytes());
            Assert.Equal(warnings.ToBytes(), Db.MainWarnings(id).ToBytes());
            Assert.Equal(sms.ToBytes(), Db.SmsMonitoring(id).ToBytes());
        }
    }
}
