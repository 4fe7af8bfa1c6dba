// Stands in for the alarm panel's side of the configurator protocol (Structs/Commands): what the
// panel keeps and the frames it answers with. The serial side (Program.cs) and the broker side
// both hand it request frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using AlarmConfiguration;
using AlarmConfiguration.Clip;
using AlarmConfiguration.Clocks;
using AlarmConfiguration.Communication.Monitoring;
using AlarmConfiguration.Data;
using AlarmConfiguration.Diagnostic;
using AlarmConfiguration.Expanders;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Log;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.Structs;
using AlarmConfiguration.UartCommunication;
using AlarmConfiguration.Update;
using AlarmConfiguration.Users;
using MonitoringOptions = AlarmConfiguration.Data.MonitoringOptions;

namespace Panel
{
    /// <summary>
    /// Keeps the records the configurator SETs and returns them on GET (a record of zeros with
    /// only its number until then), asks for the installer PIN before anything but a ping, and
    /// reports its own diagnostics: a master module with no detectors wired, outputs switched on
    /// request, a clock that can be set, a log of what happened to it, firmware taken for the
    /// master (checked against the size announced) and no radio module.
    /// </summary>
    public class PanelDevice
    {
        /// <summary>
        /// Each settings area: its GET and SET commands, the record size, and whether the area
        /// holds numbered records (the number in the record's first byte, asked for by a one-byte
        /// GET) or one record (a GET with no data).
        /// </summary>
        private static readonly (Commands Get, Commands Set, int Size, bool Numbered)[] Areas =
        {
            (Commands.COMMAND_PARTITION_GET, Commands.COMMAND_PARTITION_SET, Partition.Size, true),
            (Commands.COMMAND_LINE_GET, Commands.COMMAND_LINE_SET, Line.Size, true),
            (Commands.COMMAND_OUTPUT_GET, Commands.COMMAND_OUTPUT_SET, Output.Size, true),
            (Commands.COMMAND_EXPANDER_GET, Commands.COMMAND_EXPANDER_SET, Expander.Size, true),
            (Commands.COMMAND_KEYPAD_GET, Commands.COMMAND_KEYPAD_SET, KeyPad.Size, true),
            (Commands.COMMAND_KEYPAD_OPTIONS_GET, Commands.COMMAND_KEYPAD_OPTIONS_SET, KeyPadOptions.Size, true),
            (Commands.COMMAND_MONITORING_GET, Commands.COMMAND_MONITORING_SET, Monitoring.Size, true),
            (Commands.COMMAND_SMS_NOTIFICATION_GET, Commands.COMMAND_SMS_NOTIFICATION_SET, AlarmConfiguration.SmsNotification.SmsNotification.Size, true),
            (Commands.COMMAND_USER_GET, Commands.COMMAND_USER_SET, User.Size, true),
            (Commands.COMMAND_SYSTEM_TIMERS_GET, Commands.COMMAND_SYSTEM_TIMERS_SET, SystemTimers.Size, false),
            (Commands.COMMAND_SYSTEM_GENERAL_GET, Commands.COMMAND_SYSTEM_GENERAL_SET, SystemGeneral.Size, false),
            (Commands.COMMAND_SYSTEM_SOUND_GET, Commands.COMMAND_SYSTEM_SOUND_SET, SystemSound.Size, false),
            (Commands.COMMAND_USERS_GENERAL_GET, Commands.COMMAND_USERS_GENERAL_SET, UsersGeneral.Size, false),
            (Commands.COMMAND_COMMUNICATION_CLOUD_GET, Commands.COMMAND_COMMUNICATION_CLOUD_SET, CommunicationCloud.Size, false),
            (Commands.COMMAND_COMMUNICATION_GSM_GET, Commands.COMMAND_COMMUNICATION_GSM_SET, CommunicationGSM.Size, false),
            (Commands.COMMAND_COMMUNICATION_TCP_GET, Commands.COMMAND_COMMUNICATION_TCP_SET, CommunicationTcpIp.Size, false),
            (Commands.COMMAND_CODES_ALARM_GET, Commands.COMMAND_CODES_ALARM_SET, AlarmCodes.Size, false),
            (Commands.COMMAND_CODES_ARM_DISARM_OTHER_GET, Commands.COMMAND_CODES_ARM_DISARM_OTHER_SET, ArmDisarmOtherCodes.Size, false),
            (Commands.COMMAND_CODES_ARM_DISARM_USER_GET, Commands.COMMAND_CODES_ARM_DISARM_USER_SET, ArmDisarmUsersCodes.Size, true),
            (Commands.COMMAND_CODES_KEYPADS_GET, Commands.COMMAND_CODES_KEYPADS_SET, KeypadsCodes.Size, true),
            (Commands.COMMAND_CODES_MAIN_WARNINGS_GET, Commands.COMMAND_CODES_MAIN_WARNINGS_SET, MainWarnings.Size, false),
            (Commands.COMMAND_CODES_ZONES_GET, Commands.COMMAND_CODES_ZONES_SET, ZonesCodes.Size, true),
            (Commands.COMMAND_CODES_EXPANDERS_GET, Commands.COMMAND_CODES_EXPANDERS_SET, ExpanderCodes.Size, true),
            (Commands.COMMAND_CODES_SMS_MONITORING_GET, Commands.COMMAND_CODES_SMS_MONITORING_SET, SmsMonitoring.Size, false),
            (Commands.COMMAND_CLIP_GET, Commands.COMMAND_CLIP_SET, Clip.Size, true),
            (Commands.COMMAND_CLOCK_GET, Commands.COMMAND_CLOCK_SET, Clock.Size, true),
            (Commands.COMMAND_MONITORING_OPTIONS_GET, Commands.COMMAND_MONITORING_OPTIONS_SET, MonitoringOptions.Size, false),
            (Commands.COMMAND_SERVICE_SETTINGS_GET, Commands.COMMAND_SERVICE_SETTINGS_SET, ServiceSettings.Size, false),
        };

        /// <summary>
        /// The records last SET, by GET command and record number (0 for a single record).
        /// </summary>
        private readonly Dictionary<(Commands, byte), byte[]> _records = new Dictionary<(Commands, byte), byte[]>();
        private readonly List<byte[]> _log = new List<byte[]>();
        private readonly OutputStateChanged.OutputState[] _outputs =
            Enumerable.Repeat(OutputStateChanged.OutputState.Off, Constants.CONFIG_OUTPUT_NUM).ToArray();
        private readonly object _lock = new object();
        private ulong _blockStatus;
        private TimeSpan _clockOffset;
        private uint _updateSize, _updateReceived;
        private DateTime _lastRequest;
        private bool _pinAsked;

        /// <summary>
        /// Whether the installer PIN was given in this session. A session ends after 10 s without
        /// a request (the configurator pings every 500 ms while connected).
        /// </summary>
        public bool LoggedIn { get; set; }

        private DateTime Now => DateTime.Now + _clockOffset;

        /// <summary>
        /// The installer code of the stored USERS_GENERAL record (9 bytes after the main user
        /// code); while it is empty any PIN is taken.
        /// </summary>
        public bool PinMatches(int pin)
        {
            var code = Get(Commands.COMMAND_USERS_GENERAL_GET, 0);
            var installer = Encoding.UTF8.GetString(code, Constants.CONFIG_CODE_SIZE, Constants.CONFIG_CODE_SIZE).Trim((char)0);
            return installer == "" || int.TryParse(installer, out var value) && value == pin;
        }

        /// <summary>
        /// The framed replies to one request frame (none for a request the panel ignores).
        /// </summary>
        public List<byte[]> Answer(CommandHeader header, byte[] data)
        {
            lock (_lock)
            {
                var replies = new List<byte[]>();
                void Reply(Commands command, IEnumerable<byte> bytes = null) =>
                    replies.Add(Communication.Instance.GetCommand(command, bytes?.ToArray()));

                if (DateTime.Now - _lastRequest > TimeSpan.FromSeconds(10)) LoggedIn = _pinAsked = false;
                _lastRequest = DateTime.Now;

                var command = header.Command;
                if (command == Commands.COMMAND_PING_PONG_PC)
                {
                    Reply(Commands.COMMAND_PONG_PING_PC);
                    return replies;
                }
                if (command == Commands.COMMAND_PASSWORD_SET)
                {
                    _pinAsked = false;
                    LoggedIn = data.Length >= 4 && PinMatches(BitConverter.ToInt32(data, 0));
                    Record(LoggedIn ? MonitoringReportCode.ServiceModeEvent : MonitoringReportCode.FalseCodeEvent);
                    Reply(LoggedIn ? Commands.COMMAND_PASSWORD_SET : Commands.COMMAND_PASSWORD_INCORRECT);
                    return replies;
                }
                if (!LoggedIn)
                {
                    // The first refused request asks for the PIN; later ones are dropped until it
                    // comes.
                    if (!_pinAsked) Reply(Commands.COMMAND_PASSWORD_MISSING);
                    _pinAsked = true;
                    return replies;
                }

                var area = Areas.FirstOrDefault(a => a.Get == command || a.Set == command);
                if (area.Size > 0)
                {
                    var num = area.Numbered ? data[0] : (byte)0;
                    if (command == area.Set)
                    {
                        _records[(area.Get, num)] = data;
                        // One entry per run of changes.
                        if (_log.Count == 0 || BitConverter.ToUInt16(_log[^1], 9) != (ushort)MonitoringReportCode.UserConfigurationChanged)
                        {
                            Record(MonitoringReportCode.UserConfigurationChanged);
                        }
                        Reply(command);
                    }
                    else
                    {
                        Reply(command, Get(command, num));
                    }
                    return replies;
                }

                switch (command)
                {
                    case Commands.COMMAND_LINE_VALUES_GET:
                        // No detectors are wired: every zone input reads a closed loop (0 ohm).
                        Reply(command, Enumerable.Range(1, Constants.CONFIG_LINE_NUM)
                            .SelectMany(n => new AnalogValueChanged { Num = (byte)n, Value = 0 }.ToBytes()));
                        break;
                    case Commands.COMMAND_LINE_SIGNAL_GET:
                        // No radio module, so no radio zone reports a signal.
                        Reply(command);
                        break;
                    case Commands.COMMAND_SPECIAL_VALUES_GET:
                        // Only the master answers: tamper closed, internal reference 3.3 V.
                        Reply(Commands.COMMAND_TAMPER_VALUE_GET, Modules(master: 0));
                        Reply(Commands.COMMAND_VREFINT_VALUE_GET, Modules(master: 3300));
                        break;
                    case Commands.COMMAND_OUTPUT_STATES_GET:
                        Reply(command, _outputs.SelectMany((state, i) => new OutputStateChanged { Num = (byte)i, State = state }.ToBytes()));
                        break;
                    case Commands.COMMAND_OUTPUT_STATE_SET:
                        var output = OutputStateChanged.FromBytes(data);
                        _outputs[output.Num - 1] = output.State;
                        Reply(Commands.COMMAND_OUTPUT_STATE_CHANGED, output.ToBytes());
                        break;
                    case Commands.COMMAND_SCAN:
                    case Commands.COMMAND_SCAN_GET_RESULT:
                        Reply(Commands.COMMAND_SCAN_FINNISHED, Enumerable.Range(1, Constants.MAX_DEVICES)
                            .Select(n => (byte)(n == 1 ? DiagnosticSpecialValues.ModuleOnline.Online : DiagnosticSpecialValues.ModuleOnline.Offline)));
                        break;
                    case Commands.COMMAND_VERSION_GET:
                        // Version 1; the master's compilation date is this program's, the others
                        // are unknown (0).
                        var built = (uint)new DateTimeOffset(File.GetLastWriteTimeUtc(typeof(PanelDevice).Assembly.Location)).ToUnixTimeSeconds();
                        Reply(Commands.COMMAND_VERSION, new byte[] { 1 }.Concat(Enumerable.Range(1, Constants.MAX_DEVICES)
                            .SelectMany(n => BitConverter.GetBytes(n == 1 ? built : 0u))));
                        break;
                    case Commands.COMMAND_BLOCK_SYSTEM_SET:
                        _blockStatus = BitConverter.ToUInt64(data, 0);
                        Reply(command);
                        break;
                    case Commands.COMMAND_BLOCK_SYSTEM_GET:
                        Reply(command, BitConverter.GetBytes(_blockStatus));
                        break;
                    case Commands.COMMAND_GET_SERIAL_NUMBER:
                        // 96 bits taken from the machine name, so each machine's panel keeps one.
                        Reply(command, MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName)).Take(12));
                        break;
                    case Commands.COMMAND_TIME_SET:
                        _clockOffset = Now.Date + new TimeSpan(data[0], data[1], data[2]) - DateTime.Now;
                        Reply(command);
                        break;
                    case Commands.COMMAND_DATE_SET:
                        _clockOffset = new DateTime(2000 + data[2], data[1], data[0]) + Now.TimeOfDay - DateTime.Now;
                        Reply(command);
                        break;
                    case Commands.COMMAND_LINE_SCAN when data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_DELETE:
                        // The line forgets its radio device (serial number after the number and
                        // the 20-byte name); a START goes unanswered, as no radio device is heard.
                        if (_records.TryGetValue((Commands.COMMAND_LINE_GET, data[1]), out var line)) Array.Clear(line, 21, 4);
                        Reply(command, data);
                        break;
                    case Commands.COMMAND_UPDATE_START:
                        // Data: module type, file size. Only the master module is there to update.
                        _updateSize = BitConverter.ToUInt32(data, 1);
                        _updateReceived = 0;
                        Reply(command, new[] { (byte)(data[0] == 0 ? UpdateErrors.NoError : UpdateErrors.TypeError) });
                        break;
                    case Commands.COMMAND_UPDATE_SEND:
                        _updateReceived += (uint)data.Length;
                        Reply(command, new[] { (byte)(_updateReceived > _updateSize ? UpdateErrors.FileSizeError : UpdateErrors.NoError) });
                        break;
                    case Commands.COMMAND_UPDATE_FINNISHED:
                        Reply(command, new[] { (byte)(_updateReceived != _updateSize ? UpdateErrors.FileSizeError : UpdateErrors.NoError) });
                        break;
                    case Commands.COMMAND_LOG_GET:
                        // Entries from start (0 the oldest), at most count of them.
                        var start = BitConverter.ToUInt16(data, 0);
                        var entries = _log.Skip(start).Take(BitConverter.ToUInt16(data, 2)).ToList();
                        Reply(command, BitConverter.GetBytes(start).Concat(BitConverter.GetBytes((ushort)entries.Count)).Concat(entries.SelectMany(e => e)));
                        break;
                }
                return replies;
            }
        }

        private byte[] Get(Commands get, byte num)
        {
            if (_records.TryGetValue((get, num), out var record)) return record;
            record = new byte[Areas.First(a => a.Get == get).Size];
            record[0] = num;
            return record;
        }

        /// <summary>
        /// One analog value per module: the master's, and -1 (no value) for the modules it lacks.
        /// </summary>
        private static IEnumerable<byte> Modules(int master)
        {
            return Enumerable.Range(1, Constants.MAX_DEVICES)
                .SelectMany(n => new AnalogValueChanged { Num = (byte)n, Value = n == 1 ? master : -1 }.ToBytes());
        }

        /// <summary>
        /// A log entry in the layout LogEntry reads: time (s since 1970), partition, code, zone or
        /// user, names; the installer is named as the user.
        /// </summary>
        private void Record(MonitoringReportCode code)
        {
            var entry = new byte[LogEntry.Size];
            BitConverter.GetBytes(new DateTimeOffset(Now).ToUnixTimeSeconds()).CopyTo(entry, 0);
            BitConverter.GetBytes((ushort)code).CopyTo(entry, 9);
            Encoding.UTF8.GetBytes("Installer").CopyTo(entry, 39);
            _log.Add(entry);
        }
    }
}
