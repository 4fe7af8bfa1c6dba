using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using AlarmConfiguration.Data;
using AlarmConfiguration.Database;
using AlarmConfiguration.Structs;
using Xunit;
using Hub = AlarmConfiguration.SystemLoaded.System;

namespace AlarmConfiguration.Tests
{
    using Communication = AlarmConfiguration.UartCommunication.Communication;

    public class SystemTests
    {
        /// <summary>
        /// A new installation in the test database, opened as SystemsWindow opens one.
        /// </summary>
        private static Hub OpenNewSystem()
        {
            if (Environment.GetEnvironmentVariable("XDG_DATA_HOME") == null)
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("h2-").FullName);
            }
            var name = Guid.NewGuid().ToString();
            DatabaseConnection.Instance.AlarmSystemInsert(name);
            Hub.Instance.CurrentSystem = DatabaseConnection.Instance.AlarmSystems().Single(s => s.Name == name);
            Assert.True(Hub.Instance.LoadComponents());
            return Hub.Instance;
        }

        /// <summary>
        /// The bytes of every record of every area, in the order the panel gets them.
        /// </summary>
        private static List<byte[]> Records(Hub hub)
        {
            var records = new List<byte[]>();
            records.AddRange(hub.PartitionsSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.LinesSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.OutputsSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.ExpandersSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.KeyPadsSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.KeyPadOptions.Select(r => r.ToBytes()));
            records.AddRange(hub.MonitoringSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.SmsNotificationSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.UsersSettings.Select(r => r.ToBytes()));
            records.Add(hub.SystemTimers.ToBytes());
            records.Add(hub.SystemGeneral.ToBytes());
            records.Add(hub.SystemSound.ToBytes());
            records.Add(hub.UsersGeneral.ToBytes());
            records.Add(hub.CommunicationCloud.ToBytes());
            records.Add(hub.CommunicationGSM.ToBytes());
            records.Add(hub.CommunicationTcpIp.ToBytes());
            records.Add(hub.AlarmCodes.ToBytes());
            records.Add(hub.ArmDisarmOtherCodes.ToBytes());
            records.AddRange(hub.ArmDisarmUsersCodes.Select(r => r.ToBytes()));
            records.AddRange(hub.KeypadsCodes.Select(r => r.ToBytes()));
            records.Add(hub.MainWarnings.ToBytes());
            records.AddRange(hub.ZonesCodes.Select(r => r.ToBytes()));
            records.AddRange(hub.ExpanderCodes.Select(r => r.ToBytes()));
            records.Add(hub.SmsMonitoring.ToBytes());
            records.AddRange(hub.ClipSettings.Select(r => r.ToBytes()));
            records.AddRange(hub.Clocks.Select(r => r.ToBytes()));
            records.Add(hub.MonitoringOptions.ToBytes());
            records.Add(hub.ServiceSettings.ToBytes());
            return records;
        }

        [Fact]
        public void SavedSettingsComeBackOnTheNextLoad()
        {
            var hub = OpenNewSystem();
            hub.PartitionsSettings[1].Active = true;
            hub.LinesSettings[4].Name = "Hall";
            hub.OutputsSettings[2].Name = "Siren";
            hub.ExpandersSettings[0].Name = "Garage";
            hub.KeyPadsSettings[1].Name = "Door";
            hub.KeyPadOptions[0].Brightness = 3;
            hub.MonitoringSettings[0].PhoneNumber = "123456";
            hub.SmsNotificationSettings[9].Name = "Owner";
            hub.UsersSettings[7].Code = "2580";
            hub.SystemTimers.BellTime = 300;
            hub.SystemGeneral.FastArm = true;
            hub.UsersGeneral.MainUserCode = "1111";
            hub.CommunicationCloud.CloudAddress = "cloud.test";
            hub.CommunicationGSM.GPRS_APN = "internet";
            hub.CommunicationTcpIp.Ip = "10.0.0.9";
            hub.AlarmCodes.PanicCodeEvent = "121";
            hub.ArmDisarmOtherCodes.KeySwitchEvent = "409";
            hub.ArmDisarmUsersCodes[5].ArmCode = "402";
            hub.KeypadsCodes[2].TamperEvent = "145";
            hub.ZonesCodes[3].AlarmEvent = "130";
            hub.ExpanderCodes[1].TamperEvent = "144";
            hub.ClipSettings[0].Phone = "555123";
            hub.Clocks[0].Name = "Night";
            hub.MonitoringOptions.MonitoringConnectionEvery = DateTime.MinValue.AddHours(6);
            hub.ServiceSettings.Enabled = true;
            var saved = Records(hub);

            Assert.True(hub.SaveToDatabase());
            var users = hub.UsersSettings;
            Assert.True(hub.LoadComponents());

            Assert.NotSame(users, hub.UsersSettings);
            Assert.Equal(saved, Records(hub));
        }

        [Fact]
        public void CodeIsFreeUnlessAnotherUserHoldsIt()
        {
            var hub = OpenNewSystem();
            hub.UsersSettings[3].Code = "2468";

            Assert.False(Hub.CheckIfCodeUsed("2468", Hub.UserType.Normal, 5));
            Assert.False(Hub.CheckIfCodeUsed("2468", Hub.UserType.Installer, 0));
            Assert.False(Hub.CheckIfCodeUsed(hub.UsersGeneral.MainUserCode, Hub.UserType.Normal, 3));
            Assert.True(Hub.CheckIfCodeUsed("2468", Hub.UserType.Normal, 3));
            Assert.True(Hub.CheckIfCodeUsed(hub.UsersGeneral.MainUserCode, Hub.UserType.Main, 0));
            Assert.True(Hub.CheckIfCodeUsed("1357", Hub.UserType.Normal, 5));
            Assert.True(Hub.CheckIfCodeUsed("", Hub.UserType.Normal, 5));
        }

        [Fact]
        public void CodeLengthChangePadsOrCutsEveryStoredCode()
        {
            var hub = OpenNewSystem();
            hub.UsersGeneral.MainUserCode = "1234";
            hub.UsersSettings[0].Code = "5678";
            hub.UsersSettings[1].Code = "";

            Hub.ChangeCodeLengths(UsersGeneral.CodeLength.Digits_4, UsersGeneral.CodeLength.Digits_6);
            Assert.Equal("123400", hub.UsersGeneral.MainUserCode);
            Assert.Equal("567800", hub.UsersSettings[0].Code);
            Assert.Equal("", hub.UsersSettings[1].Code);

            hub.UsersSettings[0].Code = "567891";
            Hub.ChangeCodeLengths(UsersGeneral.CodeLength.Digits_6, UsersGeneral.CodeLength.Digits_4);
            Assert.Equal("1234", hub.UsersGeneral.MainUserCode);
            Assert.Equal("5678", hub.UsersSettings[0].Code);
        }

        [Fact]
        public void SwitchingPartitionOffIsAnnounced()
        {
            var hub = OpenNewSystem();
            var changes = new List<Hub.PartitionActive>();
            hub.PartitionActiveChanged += (s, e) => changes.Add(e);

            hub.PartitionsSettings[0].Active = false;

            var change = Assert.Single(changes);
            Assert.Equal(0, change.Num);
            Assert.False(change.Active);
            Assert.False(hub.KeyPadsSettings[0].PartitionsEnabled_1);
        }

        [Fact]
        public void UploadSendsEverySetCommandInOrderWithOneProgressStepEach()
        {
            var hub = OpenNewSystem();
            var records = Records(hub);
            var steps = new List<Hub.UploadProgressEventArgs>();
            hub.UploadProgressEvent += (s, e) => steps.Add(e);
            var frames = new List<(Commands Command, byte[] Data)>();

            // A socat pseudo-terminal pair stands in for the USB cable, as in LinkTests.
            var dir = Directory.CreateTempSubdirectory("h2-link").FullName;
            var (app, panel) = (Path.Combine(dir, "app"), Path.Combine(dir, "panel"));
            using (var socat = Process.Start("socat", $"pty,raw,echo=0,link={app} pty,raw,echo=0,link={panel}"))
            {
                for (var i = 0; i < 50 && !(File.Exists(app) && File.Exists(panel)); i++) Thread.Sleep(100);
                using var other = new FileStream(panel, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                Task.Run(() => Communication.ReadFrames(other, (h, d) =>
                {
                    if (h.Command != Commands.COMMAND_PING_PONG_PC) lock (frames) frames.Add((h.Command, d));
                }));
                Communication.Instance.OpenPort(app);
                hub.UploadToDevice();
                for (var i = 0; i < 500 && (steps.Count < records.Count || frames.Count < records.Count); i++) Thread.Sleep(20);
                Communication.Instance.ClosePort();
                socat.Kill();
            }

            Assert.Equal(records, frames.Select(f => f.Data));
            var runs = new List<(Commands, int)>();
            foreach (var frame in frames)
            {
                if (runs.Count > 0 && runs[^1].Item1 == frame.Command) runs[^1] = (frame.Command, runs[^1].Item2 + 1);
                else runs.Add((frame.Command, 1));
            }
            Assert.Equal(new (Commands, int)[]
            {
                (Commands.COMMAND_PARTITION_SET, 8), (Commands.COMMAND_LINE_SET, 80), (Commands.COMMAND_OUTPUT_SET, 19),
                (Commands.COMMAND_EXPANDER_SET, 7), (Commands.COMMAND_KEYPAD_SET, 8), (Commands.COMMAND_KEYPAD_OPTIONS_SET, 8),
                (Commands.COMMAND_MONITORING_SET, 8), (Commands.COMMAND_SMS_NOTIFICATION_SET, 64), (Commands.COMMAND_USER_SET, 100),
                (Commands.COMMAND_SYSTEM_TIMERS_SET, 1), (Commands.COMMAND_SYSTEM_GENERAL_SET, 1), (Commands.COMMAND_SYSTEM_SOUND_SET, 1),
                (Commands.COMMAND_USERS_GENERAL_SET, 1), (Commands.COMMAND_COMMUNICATION_CLOUD_SET, 1), (Commands.COMMAND_COMMUNICATION_GSM_SET, 1),
                (Commands.COMMAND_COMMUNICATION_TCP_SET, 1), (Commands.COMMAND_CODES_ALARM_SET, 1), (Commands.COMMAND_CODES_ARM_DISARM_OTHER_SET, 1),
                (Commands.COMMAND_CODES_ARM_DISARM_USER_SET, 103), (Commands.COMMAND_CODES_KEYPADS_SET, 8), (Commands.COMMAND_CODES_MAIN_WARNINGS_SET, 1),
                (Commands.COMMAND_CODES_ZONES_SET, 80), (Commands.COMMAND_CODES_EXPANDERS_SET, 7), (Commands.COMMAND_CODES_SMS_MONITORING_SET, 1),
                (Commands.COMMAND_CLIP_SET, 50), (Commands.COMMAND_CLOCK_SET, 20), (Commands.COMMAND_MONITORING_OPTIONS_SET, 1),
                (Commands.COMMAND_SERVICE_SETTINGS_SET, 1)
            }, runs);
            Assert.Equal(Enumerable.Range(1, records.Count), steps.Select(s => s.Current));
            Assert.All(steps, s => Assert.Equal(records.Count, s.Maximum));
        }
    }
}
