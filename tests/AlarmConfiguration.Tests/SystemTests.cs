/*
 * Each test works on the shared hub singleton with a newly created installation, changes settings,
 * and checks the result through record bytes, the static code helpers, events and diagnostic rows.
 * OpenNewSystem comes first in every test because it sets CurrentSystem and loads all components.
 * Records collects every record's bytes in one fixed order. The save test uses that list as a
 * snapshot to compare after reloading, and the upload test uses it as the expected frame sequence.
 * The upload test connects the Communication singleton to a pseudo-terminal pair and reads the
 * panel side on a background task, so these tests depend on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AlarmConfiguration.Data;
using AlarmConfiguration.Diagnostic;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Structs;
using AlarmConfiguration.Users;
using Xunit;
using Hub = AlarmConfiguration.SystemLoaded.System;

namespace AlarmConfiguration.Tests
{
    using Communication = AlarmConfiguration.UartCommunication.Communication;

    /// <summary>
    /// None of these tests restores the installation that was open before, so each one starts by
    /// calling OpenNewSystem to get a known state.
    /// </summary>
    public class SystemTests
    {
        /// <summary>
        /// A new installation, opened as SystemsWindow opens one.
        /// </summary>
        private static Hub OpenNewSystem()
        {
            // NewSystem inserts an installation under a fresh Guid name, so each call gives a
            // distinct system with nothing saved yet.
            Hub.Instance.CurrentSystem = TestSupport.NewSystem();
            // The load result is asserted so that a failed load stops the test here, rather than
            // showing up later as odd setting values.
            Assert.True(Hub.Instance.LoadComponents());
            return Hub.Instance;
        }

        /// <summary>
        /// The bytes of every record of every area, in the order the panel gets them.
        /// </summary>
        private static List<byte[]> Records(Hub hub)
        {
            // The upload test compares this list frame by frame with what UploadToDevice sends, so
            // the order of these lines must stay the panel's upload order.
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
            // Single-record areas add one array each, and list areas add one array per element; in
            // a new installation that gives, for example, 80 lines and 100 users.
            records.Add(hub.SystemTimers.ToBytes());
            records.Add(hub.SystemGeneral.ToBytes());
            records.Add(hub.SystemSound.ToBytes());
            records.Add(hub.UsersGeneral.ToBytes());
            records.Add(hub.CommunicationCloud.ToBytes());
            records.Add(hub.CommunicationGSM.ToBytes());
            records.Add(hub.CommunicationTcpIp.ToBytes());
            records.Add(hub.AlarmCodes.ToBytes());
            records.Add(hub.ArmDisarmOtherCodes.ToBytes());
            // The upload test expects 103 records here, three more than there are users.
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

        /// <summary>
        /// Saving and switching installations: every column of every area is written
        /// and read back; another installation shows its own settings.
        /// </summary>
        [Fact]
        public void SavedSettingsComeBackWhenTheInstallationIsOpenedAgain()
        {
            var hub = OpenNewSystem();
            // The first installation is kept so the test can switch back to it after opening
            // another one.
            var first = hub.CurrentSystem;
            // A single record never saved reads as its defaults.
            Assert.Equal(new SystemGeneral().ToBytes(), hub.SystemGeneral.ToBytes());

            // Values are set at indices other than 0 in several areas, so the final comparison
            // also covers records after the first.
            var partition = hub.PartitionsSettings[1];
            (partition.Name, partition.Active, partition.ExitTimeSpecial, partition.MonitoringO) = ("Home", true, 45, Partition.MonitoringType.Monitoring_3);
            // Times of day are built on DateTime.MinValue; the comparison is made on bytes, so
            // only what ToBytes stores of them counts.
            var line = hub.LinesSettings[4];
            (line.Name, line.SerialNumber, line.PartitionO, line.TypeO, line.VerificationO) =
                ("Hall", "1A2B3C", Line.Partition.Partition_2, Line.LineType.Fire24, Line.VerificationType.SequenceDetection);
            (line.ErrorTriggerEnabled, line.ErrorTriggerDays, line.ErrorTriggerTime, line.RadioSensitivityTypeO) =
                (true, 2, DateTime.MinValue.AddHours(3).AddMinutes(4), Line.RadioSensitivity.High);
            var output = hub.OutputsSettings[2];
            (output.Name, output.SerialNumber, output.OutO, output.ActionO, output.LineNum) = ("Siren", "FF", Output.OutputType.ConstantNC, Output.ActionType.Line, 7);
            hub.ExpandersSettings[0].Name = "Garage";
            hub.KeyPadsSettings[1].Name = "Door";
            // Functions[5] is a single array element, assigned inside the same tuple as the scalar
            // options.
            var options = hub.KeyPadOptions[0];
            (options.Brightness, options.LCDBlanking, options.BacklightTime, options.Functions[5]) = (3, true, 90, KeyPadOptions.FunctionKeys.GongSwitch);
            hub.MonitoringSettings[0].PhoneNumber = "123456";
            hub.SmsNotificationSettings[9].Name = "Owner";
            var user = hub.UsersSettings[7];
            (user.Name, user.Code, user.PartitionO, user.TimeEnabled, user.DaysO, user.TimeFrom, user.KeeperCode) =
                ("Ann", "2580", User.Partition.Partition_1 | User.Partition.Partition_8, true, User.Days.Monday | User.Days.Sunday, DateTime.MinValue.AddHours(7).AddMinutes(5), true);
            (hub.SystemTimers.BellTime, hub.SystemTimers.TimeZoneHours, hub.SystemTimers.NtpServer) = (300, -5, "ntp.test");
            (hub.SystemGeneral.FastArm, hub.SystemGeneral.EOLResistor, hub.SystemGeneral.BatCharging) = (true, SystemGeneral.Resistor.R4k7, SystemGeneral.BatteryCharging.Load_1_60A);
            hub.SystemSound.SabSound = SystemSound.SabotageSound.Buzzer;
            (hub.UsersGeneral.MainUserCode, hub.UsersGeneral.InstallerCode, hub.UsersGeneral.Length) = ("1111", "9999", UsersGeneral.CodeLength.Digits_6);
            (hub.CommunicationCloud.Connection, hub.CommunicationCloud.CloudAddress, hub.CommunicationCloud.Port) = (CommunicationCloud.ConnectionType.Gprs_TcpIp, "cloud.test", 1883);
            (hub.CommunicationGSM.GPRS_APN, hub.CommunicationGSM.SIM_PinCode) = ("internet", "0000");
            (hub.CommunicationTcpIp.Connection, hub.CommunicationTcpIp.Ssid, hub.CommunicationTcpIp.DhcpOn, hub.CommunicationTcpIp.Ip) = (CommunicationTcpIp.ConnectionType.WiFi, "home", true, "10.0.0.9");
            hub.AlarmCodes.PanicCodeEvent = "121";
            hub.ArmDisarmOtherCodes.KeySwitchEvent = "409";
            hub.ArmDisarmUsersCodes[5].ArmCode = "402";
            hub.KeypadsCodes[2].TamperEvent = "145";
            (hub.ZonesCodes[3].AlarmEvent, hub.ZonesCodes[3].FaultEvent, hub.ZonesCodes[3].NoActivityRestore) = ("130", "373", "392");
            hub.ExpanderCodes[1].TamperEvent = "144";
            (hub.MainWarnings.RelayProblemEvent, hub.MainWarnings.ProgrammingEndedEvent) = ("321", "629");
            (hub.SmsMonitoring.AlarmPanic, hub.SmsMonitoring.ZonesFault, hub.SmsMonitoring.ProgrammingStartedEnded) = (false, false, false);
            (hub.ClipSettings[0].Phone, hub.ClipSettings[0].Active, hub.ClipSettings[0].ControlTypeO[18]) = ("+48600100200", true, Clip.Clip.ClipControlType.Switch);
            hub.Clocks[0].Name = "Night";
            hub.MonitoringOptions.MonitoringConnectionEvery = DateTime.MinValue.AddHours(6).AddMinutes(30);
            hub.ServiceSettings.Enabled = true;
            // The snapshot is taken from memory before saving, so the final check compares the
            // reloaded values against exactly what was set.
            var saved = Records(hub);

            // SaveToDatabase writes all areas for the installation that is currently open.
            Assert.True(hub.SaveToDatabase());
            hub.CurrentSystem = TestSupport.NewSystem();
            Assert.True(hub.LoadComponents());
            // A second new installation must load different bytes; otherwise the final equality
            // would not show that anything was read back.
            Assert.NotEqual(saved, Records(hub));
            // Switching back and loading again reads the rows that were saved for the first
            // installation.
            hub.CurrentSystem = first;
            Assert.True(hub.LoadComponents());

            // List equality compares each byte array in turn, so a single field stored or read
            // wrongly fails the test.
            Assert.Equal(saved, Records(hub));
        }

        /// <summary>
        /// CheckIfCodeUsed is true when the code is free: empty, or held by no other user.
        /// </summary>
        [Fact]
        public void CodeIsFreeUnlessAnotherUserHoldsIt()
        {
            var hub = OpenNewSystem();
            // The static checks below find the code set here on user 3, so they work on the hub's
            // loaded installation.
            hub.UsersSettings[3].Code = "2468";

            // A false result means the code is taken: user 5 cannot use 2468 because user 3
            // already holds it.
            Assert.False(Hub.CheckIfCodeUsed("2468", Hub.UserType.Normal, 5));
            // The installer cannot use a code that a normal user holds.
            Assert.False(Hub.CheckIfCodeUsed("2468", Hub.UserType.Installer, 0));
            // A normal user cannot take the main user's code.
            Assert.False(Hub.CheckIfCodeUsed(hub.UsersGeneral.MainUserCode, Hub.UserType.Normal, 3));
            // User 3 checking its own code gets true, so the holder's own slot is left out of the
            // check.
            Assert.True(Hub.CheckIfCodeUsed("2468", Hub.UserType.Normal, 3));
            // The same rule applies to the main user: its own code counts as free for it.
            Assert.True(Hub.CheckIfCodeUsed(hub.UsersGeneral.MainUserCode, Hub.UserType.Main, 0));
            Assert.True(Hub.CheckIfCodeUsed("1357", Hub.UserType.Normal, 5));
            // An empty code counts as free, so clearing a code is never refused.
            Assert.True(Hub.CheckIfCodeUsed("", Hub.UserType.Normal, 5));
        }

        /// <summary>
        /// A new code length pads every stored code with zeros or cuts it; empty stays empty.
        /// </summary>
        [Fact]
        public void CodeLengthChangePadsOrCutsEveryStoredCode()
        {
            var hub = OpenNewSystem();
            hub.UsersGeneral.MainUserCode = "1234";
            hub.UsersSettings[0].Code = "5678";
            hub.UsersSettings[1].Code = "";

            // Going from 4 to 6 digits appends zeros on the right: "1234" becomes "123400".
            Hub.ChangeCodeLengths(UsersGeneral.CodeLength.Digits_4, UsersGeneral.CodeLength.Digits_6);
            Assert.Equal("123400", hub.UsersGeneral.MainUserCode);
            Assert.Equal("567800", hub.UsersSettings[0].Code);
            // An empty code gets no padding, so an unused slot stays unused.
            Assert.Equal("", hub.UsersSettings[1].Code);

            // The code is set to 6 digits first, so the cut that follows shows which digits are
            // kept.
            hub.UsersSettings[0].Code = "567891";
            // Going from 6 to 4 digits keeps the leftmost digits: "567891" becomes "5678", and
            // "123400" becomes "1234".
            Hub.ChangeCodeLengths(UsersGeneral.CodeLength.Digits_6, UsersGeneral.CodeLength.Digits_4);
            Assert.Equal("1234", hub.UsersGeneral.MainUserCode);
            Assert.Equal("5678", hub.UsersSettings[0].Code);
        }

        /// <summary>
        /// Switching a partition off is announced, and the keypads leave it.
        /// </summary>
        [Fact]
        public void SwitchingPartitionOffIsAnnounced()
        {
            var hub = OpenNewSystem();
            var changes = new List<Hub.PartitionActive>();
            // The handler records each PartitionActive argument, so both the number of events and
            // their contents can be checked.
            hub.PartitionActiveChanged += (s, e) => changes.Add(e);

            // The Active setter alone must raise the event and update the keypads; no other call
            // is made.
            hub.PartitionsSettings[0].Active = false;

            var change = Assert.Single(changes);
            Assert.Equal(0, change.Num);
            Assert.False(change.Active);
            // The keypad's partition flag is cleared by the same setter, with no separate call.
            Assert.False(hub.KeyPadsSettings[0].PartitionsEnabled_1);
        }

        /// <summary>
        /// The readings Parser hands the diagnostic rows (COMMAND_LINE_VALUES_GET,
        /// COMMAND_SCAN_FINNISHED) show as zone states under the installation's resistors
        /// (12.5% bands; DEOL On up to twice the Off band, Tamper above), end a waiting walk
        /// test, and mark the modules online.
        /// </summary>
        [Fact]
        public void DiagnosticRowsShowZoneStatesAndModulesFromThePanelsReadings()
        {
            // The thresholds below come from these nominal values, 4700 and 2200 ohms.
            var hub = OpenNewSystem();
            (hub.SystemGeneral.EOLResistor, hub.SystemGeneral.DEOLResistor) = (SystemGeneral.Resistor.R4k7, SystemGeneral.Resistor.R2k2);
            (hub.LinesSettings[0].TypeO, hub.LinesSettings[0].ConnectionTypeO) = (Line.LineType.Instant, Line.LineConnectionType.EOL);
            (hub.LinesSettings[1].TypeO, hub.LinesSettings[1].ConnectionTypeO) = (Line.LineType.Instant, Line.LineConnectionType.DEOL);
            // Diagnostic row i follows line i. Row 2's line keeps its new-installation defaults
            // and shows no value at any reading.
            var (eol, deol, unused) = (hub.DiagnosticLinesSettings[0], hub.DiagnosticLinesSettings[1], hub.DiagnosticLinesSettings[2]);
            // Setting AnalogValue and then reading LineStateString reclassifies the row at that
            // reading.
            string Shown(DiagnosticLineValues row, int reading)
            {
                row.AnalogValue = reading;
                return row.LineStateString;
            }
            // The row is put into a waiting walk test before any reading arrives.
            eol.Tested = DiagnosticLineValues.TestStatus.TriggerLine;

            // With the 12.5% band around 4700 (4112.5 to 5287.5), a reading of 4100 falls below
            // the band and shows Damaged, 5280 falls inside it and shows Off, and 5300 falls above
            // it and shows On.
            Assert.Equal(new[] { Translations.DiagnosticZoneStateDamaged, Translations.DiagnosticZoneStateOff, Translations.DiagnosticZoneStateOn },
                new[] { 4100, 5280, 5300 }.Select(r => Shown(eol, r)));
            // After these readings the walk test is no longer waiting but Ok.
            Assert.Equal(DiagnosticLineValues.TestStatus.Ok, eol.Tested);
            // The DEOL Off band around 2200 runs from 1925 to 2475, so 1930 is Off. On reaches up
            // to twice 2475, which is 4950, and 4960 is above that and shows Sabotage.
            Assert.Equal(new[] { Translations.DiagnosticZoneStateOff, Translations.DiagnosticZoneStateOn, Translations.DiagnosticZoneStateSabotage },
                new[] { 1930, 4950, 4960 }.Select(r => Shown(deol, r)));
            // A negative reading shows Unknown as its state, and shows no value in the reading
            // column.
            Assert.Equal(Translations.DiagnosticZoneStateUnknown, Shown(deol, -1));
            Assert.Equal(Translations.DiagnosticZoneNoValue, deol.AnalogValueString);
            // Even an exact 4700 shows no value on a row whose line has default settings.
            Assert.Equal(Translations.DiagnosticZoneNoValue, Shown(unused, 4700));

            hub.DiagnosticSpecialSettings[0].Online = DiagnosticSpecialValues.ModuleOnline.Online;
            // A module state cast from 7 displays as Offline, just as the Offline state does.
            hub.DiagnosticSpecialSettings[1].Online = (DiagnosticSpecialValues.ModuleOnline)7;
            Assert.Equal(new[] { Translations.DiagnosticSpecialOnline, Translations.DiagnosticSpecialOffline },
                hub.DiagnosticSpecialSettings.Take(2).Select(m => m.OnlineString));
        }

        /// <summary>
        /// Upload and load: each area's SET carries its records' bytes, one
        /// progress step each; the load asks with the matching GET for each record by its number
        /// (no data for a single record).
        /// </summary>
        [Fact]
        public void UploadSendsEveryRecordAndLoadAsksForEachInTheSameOrder()
        {
            var hub = OpenNewSystem();
            // The records are captured before upload, so the SET frames can be compared with these
            // exact bytes.
            var records = Records(hub);
            var steps = new List<Hub.UploadProgressEventArgs>();
            hub.UploadProgressEvent += (s, e) => steps.Add(e);
            // Frames arrive on the reader task and are added under a lock.
            var frames = new List<(Commands Command, byte[] Data)>();

            // Cable starts socat. The test opens the panel end, and the link opens the app end.
            using (var cable = new Cable())
            using (var other = cable.OpenPanel())
            {
                // ReadFrames calls back once per frame with its header and data.
                Task.Run(() => Communication.ReadFrames(other, (h, d) =>
                {
                    // Ping frames are dropped, so only SET and GET frames remain and their counts
                    // match the records.
                    if (h.Command != Commands.COMMAND_PING_PONG_PC) lock (frames) frames.Add((h.Command, d));
                }));
                // The link must be open before the upload, or nothing reaches the panel end.
                Communication.Instance.OpenPort(cable.App);
                hub.UploadToDevice();
                // The test waits at most 500 × 20 ms, 10 s, until both the progress steps and the
                // frames reach the record count.
                for (var i = 0; i < 500 && (steps.Count < records.Count || frames.Count < records.Count); i++) Thread.Sleep(20);
                hub.LoadFromDevice();
                // Loading asks once per record, so the frame total doubles when the load is
                // complete.
                for (var i = 0; i < 500 && frames.Count < 2 * records.Count; i++) Thread.Sleep(20);
                Communication.Instance.ClosePort();
            }

            // Upload frames all come before the load starts, so the first records.Count frames are
            // SETs and the rest are GETs.
            var uploads = frames.Take(records.Count).ToList();
            var loads = frames.Skip(records.Count).ToList();
            Assert.Equal(records, uploads.Select(f => f.Data));
            var runs = new List<(Commands Command, int Count)>();
            // Consecutive frames with the same command are folded into runs, so the 80
            // COMMAND_LINE_SET frames become (COMMAND_LINE_SET, 80).
            foreach (var frame in uploads)
            {
                if (runs.Count > 0 && runs[^1].Command == frame.Command) runs[^1] = (frame.Command, runs[^1].Count + 1);
                else runs.Add((frame.Command, 1));
            }
            // The expected runs list the areas in Records order with each area's record count.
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
            // Progress goes 1, 2, … N, one step per record, and every step reports N as its
            // maximum.
            Assert.Equal(Enumerable.Range(1, records.Count), steps.Select(s => s.Current));
            Assert.All(steps, s => Assert.Equal(records.Count, s.Maximum));

            // Each GET name is the SET name with its last three characters replaced:
            // COMMAND_LINE_SET becomes COMMAND_LINE_GET. A single-record area asks with no data,
            // while a list area asks with the 1-based number, so the fifth line is asked for with
            // byte 5.
            var gets = runs.SelectMany(r => Enumerable.Range(1, r.Count).Select(n =>
                (Command: Enum.Parse<Commands>(r.Command.ToString()[..^3] + "GET"), Data: r.Count == 1 ? new byte[0] : new[] { (byte)n })));
            // The GETs must come in the same area order as the upload and with the same counts.
            Assert.Equal(gets.Select(g => g.Command), loads.Select(f => f.Command));
            Assert.Equal(gets.Select(g => g.Data), loads.Select(f => f.Data));
        }
    }
}
