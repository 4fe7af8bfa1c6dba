/*
 * Decodes reply and notification frames from the alarm panel and writes their payloads into the
 * shared AlarmConfiguration.SystemLoaded.System.Instance state. It then asks the matching settings
 * model to Load so views pick up the new values. ParseCommand takes a CommandHeader and its
 * payload bytes and first forwards both to StartStates. It then tests the command code against a
 * long series of independent if blocks, each of which decodes the payload its own way: diagnostic
 * replies carry packed records consumed from the front of the array in a loop, configuration
 * replies carry one numbered item stored at index Num minus one, and scan, password and update
 * replies drive dialogs, outgoing responses or the update window. An early return inside any block
 * ends the whole call, so one bad record stops processing of the rest of that frame.
 */
using AlarmConfiguration.Communication.Monitoring;
using AlarmConfiguration.Data;
using AlarmConfiguration.Diagnostic;
using AlarmConfiguration.Expanders;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Log;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.Resources;
using AlarmConfiguration.ReportCodesPages;
using AlarmConfiguration.Lines;
using AlarmConfiguration.SmsNotification;
using AlarmConfiguration.Structs;
using AlarmConfiguration.SystemSettings;
using AlarmConfiguration.Update;
using AlarmConfiguration.Users;
using System;
using System.Linq;
using System.Text;
using System.Windows;

namespace AlarmConfiguration.UartCommunication
{
    /// <summary>
    /// Single shared parser reached through Instance; apart from the IncorrectPassword subscribers
    /// it holds no state.
    /// </summary>
    public class Parser
    {
        /// <summary>
        /// Backing field for Instance, created on first access and then kept in this static field.
        /// </summary>
        private static Parser _instance;
        /// <summary>
        /// Raised with true, synchronously, when the panel answers COMMAND_PASSWORD_INCORRECT. It
        /// fires before the password dialog is queued and before MQTT sending is stopped.
        /// </summary>
        public event EventHandler<bool> IncorrectPassword;
        /// <summary>
        /// Creates the Parser on the first read; every later read returns that same object.
        /// </summary>
        public static Parser Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Parser();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Private so that the only instance is the one Instance creates.
        /// </summary>
        private Parser()
        {

        }

        /// <summary>
        /// Handles one received frame. data holds the payload described by header, and multi-byte
        /// fields are read with BitConverter in this machine's byte order. Each block compares
        /// header.Command on its own, so a command with no block here only reaches
        /// StartStates.Parse. The looping blocks shorten data by shifting the unread bytes to the
        /// front and resizing. The first shift writes into the caller's array; Array.Resize then
        /// gives the local variable a new, shorter array.
        /// </summary>
        public void ParseCommand(CommandHeader header, byte[] data)
        {
            // StartStates sees every frame first, whatever the command, before any block below can
            // return early.
            StartStates.Instance.Parse(header, data);
            if (header.Command == Commands.COMMAND_LINE_VALUES_GET)
            {
                // Records are consumed until FromBytes returns null for the bytes left. Num is
                // one-based, so Num 1 updates DiagnosticLinesSettings element 0. Num 0, or a Num
                // past the list count, ends the whole call and drops any remaining records.
                while (AnalogValueChanged.FromBytes(data) != null)
                {
                    AnalogValueChanged analogValue = AnalogValueChanged.FromBytes(data);
                    if (analogValue.Num - 1 < 0)
                    {
                        return;
                    }
                    if (analogValue.Num - 1 >= AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.Count)
                    {
                        return;
                    }
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.ElementAt(analogValue.Num - 1).AnalogValue = analogValue.Value;
                    // Moves the unread records to the front of the array. For example, with three
                    // records of AnalogValueChanged.Size bytes, the shift and resize leave two
                    // records' worth of bytes for the next pass.
                    Buffer.BlockCopy(data, AnalogValueChanged.Size, data, 0, data.Length - AnalogValueChanged.Size);
                    Array.Resize(ref data, data.Length - AnalogValueChanged.Size);
                }
            }
            if (header.Command == Commands.COMMAND_LINE_SIGNAL_GET)
            {
                // Fixed 5-byte records hold a zero-based line index, signal, noise, battery and
                // line state. With 12 bytes, two records are applied and the last 2 bytes stay
                // unread because fewer than 5 remain.
                while (data.Length >= 5)
                {
                    int idx = data[0];
                    // Unlike the analog values, this index is zero-based, so an index equal to the
                    // list count is the first invalid value. A byte cannot be negative, so no
                    // lower bound check is needed.
                    if (idx >= AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.Count)
                    {
                        return;
                    }
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.ElementAt(idx).Signal = data[1];
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.ElementAt(idx).Noise = data[2];
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.ElementAt(idx).Battery = data[3];
                    // The state byte is cast straight to LineState, so a value with no named
                    // member is stored as it is.
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings.ElementAt(idx).State = (StateCalculation.LineState)data[4];
                    Buffer.BlockCopy(data, 5, data, 0, data.Length - 5);
                    Array.Resize(ref data, data.Length - 5);
                }
            }
            if (header.Command == Commands.COMMAND_TAMPER_VALUE_GET)
            {
                // Uses the same record layout and one-based Num as the line analog values, but
                // writes TamperADCValue on the special diagnostic entries; Num must lie in
                // 1..Count.
                while (AnalogValueChanged.FromBytes(data) != null)
                {
                    AnalogValueChanged analogValue = AnalogValueChanged.FromBytes(data);
                    if (analogValue.Num < 1 || analogValue.Num > AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.Count)
                    {
                        return;
                    }
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(analogValue.Num - 1).TamperADCValue = analogValue.Value;
                    Buffer.BlockCopy(data, AnalogValueChanged.Size, data, 0, data.Length - AnalogValueChanged.Size);
                    Array.Resize(ref data, data.Length - AnalogValueChanged.Size);
                }
            }
            if (header.Command == Commands.COMMAND_VREFINT_VALUE_GET)
            {
                while (AnalogValueChanged.FromBytes(data) != null)
                {
                    AnalogValueChanged analogValue = AnalogValueChanged.FromBytes(data);
                    if (analogValue.Num < 1 || analogValue.Num > AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.Count)
                    {
                        return;
                    }
                    // The last special entry does not take its own reading; it copies element 0's
                    // current VrefintADCValue. With Count 4, a record with Num 4 sets entry 3 from
                    // entry 0 as it stands at that moment, and the record's Value is discarded.
                    if (analogValue.Num == AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.Count)
                    {
                        AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(analogValue.Num - 1).VrefintADCValue = AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(0).VrefintADCValue;
                    }
                    else
                    {
                        AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(analogValue.Num - 1).VrefintADCValue = analogValue.Value;
                    }
                    Buffer.BlockCopy(data, AnalogValueChanged.Size, data, 0, data.Length - AnalogValueChanged.Size);
                    Array.Resize(ref data, data.Length - AnalogValueChanged.Size);
                }
            }
            if (header.Command == Commands.COMMAND_OUTPUT_STATES_GET)
            {
                // Output states here use a zero-based Num: 0 addresses the first
                // DiagnosticOutputSettings entry, and Count() or more ends the call.
                while (OutputStateChanged.FromBytes(data) != null)
                {
                    OutputStateChanged outputState = OutputStateChanged.FromBytes(data);
                    if (outputState.Num < 0 || outputState.Num >= AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticOutputSettings.Count())
                    {
                        return;
                    }
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticOutputSettings.ElementAt(outputState.Num).State = outputState.State;
                    Buffer.BlockCopy(data, OutputStateChanged.Size, data, 0, data.Length - OutputStateChanged.Size);
                    Array.Resize(ref data, data.Length - OutputStateChanged.Size);
                }
            }
            if (header.Command == Commands.COMMAND_OUTPUT_STATE_CHANGED)
            {
                // A single change notification with a one-based Num, so Num 1 updates element 0. A
                // payload FromBytes rejects, or a Num outside 1..Count(), is ignored.
                OutputStateChanged outputState = OutputStateChanged.FromBytes(data);
                if (outputState == null)
                {
                    return;
                }
                if (outputState.Num < 1 || outputState.Num > AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticOutputSettings.Count())
                {
                    return;
                }
                AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticOutputSettings.ElementAt(outputState.Num - 1).State = outputState.State;
            }
            if (header.Command == Commands.COMMAND_SCAN_FINNISHED)
            {
                // Byte i gives the online status of special module i. The loop stops at the
                // shorter of the payload and the list, so extra bytes or extra modules are left
                // unchanged.
                for (int i = 0; i < data.Length && i < AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.Count; i++)
                {
                    AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(i).Online = (DiagnosticSpecialValues.ModuleOnline)data[i];
                }
            }
            if (header.Command == Commands.COMMAND_VERSION)
            {
                // A payload ModuleVersions.FromBytes rejects is ignored. Otherwise dates are
                // applied by position, up to the shorter of the date array and the special
                // settings list.
                ModuleVersions versions = ModuleVersions.FromBytes(data);
                if (versions == null)
                {
                    return;
                }
                for (int j = 0; j < versions.CompilationDates.Length && j < AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.Count; j++)
                {
                    // A date equal to 1970-01-01 converted to local time is shown as the
                    // translated unknown-date text. Any other date is formatted as year-month-day
                    // with 24-hour time.
                    if (versions.CompilationDates[j] == new DateTime(1970, 1, 1).ToLocalTime())
                    {
                        AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(j).CompilationDate = Translations.DiagnosticSpecialCompilationDateUnknown;
                    }
                    else
                    {
                        AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticSpecialSettings.ElementAt(j).CompilationDate = versions.CompilationDates[j].ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }
            if (header.Command == Commands.COMMAND_LOG)
            {
                // Layout is a status byte, a 2-byte text length, then that many UTF-8 bytes. A
                // frame shorter than 3 bytes, or shorter than 3 plus the length, is dropped; for
                // example, a length of 10 needs at least 13 bytes.
                if (data.Length < 3)
                {
                    return;
                }
                byte status = data[0];
                ushort length = BitConverter.ToUInt16(data, 1);
                if (3 + length > data.Length)
                {
                    return;
                }
                string log = Encoding.UTF8.GetString(data, 3, length);
            }
            if (header.Command == Commands.COMMAND_UPDATE_START)
            {
                // The update replies check header.Length rather than data.Length before reading
                // the error byte from data[0]. They do nothing when no UpdateWindow is open.
                if (header.Length < 1)
                {
                    return;
                }
                if (AlarmConfiguration.SystemLoaded.System.Instance.UpdateWindow == null)
                {
                    return;
                }
                UpdateErrors errors = (UpdateErrors)data[0];
                // The start, send and finished replies each hand the decoded UpdateErrors to the
                // matching UpdateWindow method.
                AlarmConfiguration.SystemLoaded.System.Instance.UpdateWindow.ParseStart(errors);
            }
            if (header.Command == Commands.COMMAND_UPDATE_SEND)
            {
                if (header.Length < 1)
                {
                    return;
                }
                if (AlarmConfiguration.SystemLoaded.System.Instance.UpdateWindow == null)
                {
                    return;
                }
                UpdateErrors errors = (UpdateErrors)data[0];
                AlarmConfiguration.SystemLoaded.System.Instance.UpdateWindow.ParseSend(errors);
            }
            if (header.Command == Commands.COMMAND_UPDATE_FINNISHED)
            {
                if (header.Length < 1)
                {
                    return;
                }
                if (AlarmConfiguration.SystemLoaded.System.Instance.UpdateWindow == null)
                {
                    return;
                }
                UpdateErrors errors = (UpdateErrors)data[0];
                AlarmConfiguration.SystemLoaded.System.Instance.UpdateWindow.ParseFinished(errors);
            }
            if (header.Command == Commands.COMMAND_PARTITION_GET)
            {
                // Configuration items arrive one per frame, and each is stored at Num minus one,
                // so Num 1 fills slot 0. The model reloads only when the item whose Num equals the
                // configured count arrives, so a batch sent in ascending order triggers one Load
                // after its last item. An item that arrives after that one is stored without a
                // reload. The numbered GET blocks below follow the same pattern.
                Partition part = Partition.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[part.Num - 1] = part;
                if (part.Num == Constants.CONFIG_PARTITION_NUM)
                {
                    PartitionsSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_LINE_GET)
            {
                Line line = Line.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[line.Num - 1] = line;
                if (line.Num == Constants.CONFIG_LINE_NUM)
                {
                    LinesSettingsModel.Instance.Load();
                }
            }
            // Payload byte 0 is the scan sub-command and byte 1 is the one-based line number.
            // Frames with fewer than 2 bytes, or a line outside 1..CONFIG_LINE_NUM, are ignored.
            if (header.Command == Commands.COMMAND_LINE_SCAN)
            {
                if (data.Length < 2)
                {
                    return;
                }
                if (data[1] < 1 || data[1] > Constants.CONFIG_LINE_NUM)
                {
                    return;
                }
                // Start, bad-device and device-added frames also carry a 4-byte device serial at
                // offset 2, so they need at least 6 bytes.
                if ((data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_START || data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_BAD_DEVICE || data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_DEVICE_ADDED) && data.Length < 6)
                {
                    return;
                }
                if (data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_START)
                {
                    byte lineNum = data[1];
                    uint devNum = BitConverter.ToUInt32(data, 2);
                    if (lineNum > Constants.CONFIG_LINE_NUM)
                    {
                        return;
                    }
                    // The reply holds the chosen sub-command in byte 0 and the line number in byte
                    // 1; byte 0 is filled in once the user answers.
                    byte[] response = new byte[2];
                    response[1] = lineNum;
                    // The question is queued on the WPF dispatcher, so ParseCommand returns before
                    // the user answers, and the reply is built and sent from inside the callback.
                    // The serial is shown in hexadecimal, so 305419896 appears as 12345678.
                    Application.Current.Dispatcher.BeginInvoke((Action)delegate
                    {
                        if (MsgBoxEx.MessageBoxEx.ShowEx(Translations.LineScanMessage1 + devNum.ToString("X") + " " + Translations.LineScanMessage2 + lineNum.ToString() + "?", Translations.Warning, MsgBoxEx.MessageBoxButtonEx.YesNo, MessageBoxImage.Exclamation) == MsgBoxEx.MessageBoxResultEx.Yes)
                        {
                            // Accepting stores the device serial on that line; with either answer,
                            // scanning stops on the line.
                            AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[lineNum - 1].SerialNumberAsUint = devNum;
                            AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[lineNum - 1].StopScanningLine();
                            response[0] = (byte)CommandsScan.COMMAND_LINE_SCAN_ACCEPT;
                        }
                        else
                        {
                            response[0] = (byte)CommandsScan.COMMAND_LINE_SCAN_REFUSE;
                            AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[lineNum - 1].StopScanningLine();
                        }
                        // The reply goes over the direct connection when it is open. Otherwise,
                        // and only if the MQTT settings report online, it is queued as an upload
                        // message, the progress type is set to Scan and loading starts. With
                        // neither link available, the reply is not sent.
                        if (Communication.Instance.IsConnected())
                        {
                            Communication.Instance.SendCommand(Commands.COMMAND_LINE_SCAN, response);
                            return;
                        }
                        if (MqttCommunication.Settings.Instance.IsOnline)
                        {
                            MqttConnection.Instance.EnqueueSettingsMessage(new MqttConnection.MessageSend
                            {
                                Type = MqttConnection.MessageSendType.UploadToDevice,
                                Bytes = Communication.Instance.GetCommand(Commands.COMMAND_LINE_SCAN, response)
                            });
                            AlarmConfiguration.SystemLoaded.System.Instance.ProgMqttType = AlarmConfiguration.SystemLoaded.System.ProgressType.Scan;
                            MqttConnection.Instance.StartSettingsMessageLoad();
                        }
                    }, new object[0]);
                }
                else if (data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_DELETE)
                {
                    // Deleting sets the line's stored serial to 0.
                    byte lineNum = data[1];
                    AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[lineNum - 1].SerialNumberAsUint = 0u;
                }
                else if (data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_OFF_ON_DEV)
                {
                    // This message box is shown on the calling thread rather than queued on the
                    // dispatcher.
                    MsgBoxEx.MessageBoxEx.ShowEx(Translations.LineScanOnOffDevice, Translations.Warning, MsgBoxEx.MessageBoxButtonEx.OK, MessageBoxImage.Asterisk);
                }
                else if (data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_DEVICE_ADDED)
                {
                    byte lineNum = data[1];
                    uint devNum = BitConverter.ToUInt32(data, 2);
                    if (lineNum > Constants.CONFIG_LINE_NUM)
                    {
                        return;
                    }
                    // When a device was added, scanning stops on its line and the user is told.
                    AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[lineNum - 1].StopScanningLine();
                    MsgBoxEx.MessageBoxEx.ShowEx(Translations.LineScanDeviceAdded, Translations.Warning, MsgBoxEx.MessageBoxButtonEx.OK, MessageBoxImage.Asterisk);
                }
                else if (data[0] == (byte)CommandsScan.COMMAND_LINE_SCAN_BAD_DEVICE)
                {
                    // The serial of the rejected device is inserted into the translated message in
                    // hexadecimal.
                    uint devNum = BitConverter.ToUInt32(data, 2);
                    byte lineNum = data[1];
                    AlarmConfiguration.SystemLoaded.System.Instance.LinesSettings[lineNum - 1].StopScanningLine();
                    MsgBoxEx.MessageBoxEx.ShowEx(string.Format(Translations.LineScanBadDevice, devNum.ToString("X")), Translations.Warning, MsgBoxEx.MessageBoxButtonEx.OK, MessageBoxImage.Asterisk);
                }
            }
            if (header.Command == Commands.COMMAND_OUTPUT_GET)
            {
                Output output = Output.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.OutputsSettings[output.Num - 1] = output;
                if (output.Num == Constants.CONFIG_OUTPUT_NUM)
                {
                    OutputsSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_KEYPAD_GET)
            {
                KeyPad keyPad = KeyPad.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.KeyPadsSettings[keyPad.Num - 1] = keyPad;
                if (keyPad.Num == Constants.CONFIG_KEYPAD_NUM)
                {
                    KeyPadsSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_EXPANDER_GET)
            {
                Expander expander = Expander.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ExpandersSettings[expander.Num - 1] = expander;
                if (expander.Num == Constants.CONFIG_EXPANDER_NUM)
                {
                    ExpandersSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_MONITORING_GET)
            {
                Monitoring monitoring = Monitoring.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.MonitoringSettings[monitoring.Num - 1] = monitoring;
                if (monitoring.Num == Constants.CONFIG_MONITORING_NUM)
                {
                    MonitoringSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_SMS_NOTIFICATION_GET)
            {
                SmsNotification.SmsNotification notif = SmsNotification.SmsNotification.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.SmsNotificationSettings[notif.Num - 1] = notif;
                if (notif.Num == Constants.CONFIG_SMS_NOTIFICATION_NUM)
                {
                    SmsNotificationSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_USER_GET)
            {
                User user = User.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.UsersSettings[user.Num - 1] = user;
                if (user.Num == Constants.CONFIG_USER_NUM)
                {
                    UsersSettingsModel.Instance.Load();
                }
            }
            // Whole-system settings replace a single object rather than a numbered slot, and they
            // reload their model on every frame. Timers, general, sound and service settings all
            // reload SystemSettingsModel.
            if (header.Command == Commands.COMMAND_SYSTEM_TIMERS_GET)
            {
                SystemTimers timers = SystemTimers.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.SystemTimers = timers;
                SystemSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_SYSTEM_GENERAL_GET)
            {
                SystemGeneral general = SystemGeneral.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.SystemGeneral = general;
                SystemSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_SYSTEM_SOUND_GET)
            {
                SystemSound sound = SystemSound.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.SystemSound = sound;
                SystemSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_USERS_GENERAL_GET)
            {
                UsersGeneral usersGeneral = UsersGeneral.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.UsersGeneral = usersGeneral;
                // Both the general users model and the users list model reload.
                Users.GeneralSettingsModel.Instance.Load();
                UsersSettingsModel.Instance.Load();
            }
            // Cloud, GSM and TCP/IP communication settings each replace one object and reload
            // their own model.
            if (header.Command == Commands.COMMAND_COMMUNICATION_CLOUD_GET)
            {
                CommunicationCloud cloud = CommunicationCloud.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.CommunicationCloud = cloud;
                AlarmConfiguration.Communication.Cloud.CloudSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_COMMUNICATION_GSM_GET)
            {
                CommunicationGSM gsm = CommunicationGSM.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.CommunicationGSM = gsm;
                AlarmConfiguration.Communication.Gsm.GsmSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_COMMUNICATION_TCP_GET)
            {
                CommunicationTcpIp tcp = CommunicationTcpIp.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.CommunicationTcpIp = tcp;
                AlarmConfiguration.Communication.Tcp.TcpSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_MONITORING_OPTIONS_GET)
            {
                MonitoringOptions options = MonitoringOptions.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.MonitoringOptions = options;
                MonitoringOptionsModel.Instance.Load();
            }
            // Report-code tables kept as a single object reload their model every time, while the
            // numbered ones wait for their last Num.
            if (header.Command == Commands.COMMAND_CODES_ALARM_GET)
            {
                ReportCodes.AlarmCodes alarmCodes = ReportCodes.AlarmCodes.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.AlarmCodes = alarmCodes;
                AlarmCodesModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_CODES_ARM_DISARM_USER_GET)
            {
                ReportCodes.ArmDisarmUsersCodes codes = ReportCodes.ArmDisarmUsersCodes.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ArmDisarmUsersCodes[codes.Num - 1] = codes;
                // This block reloads its model when Num equals 103, not when it equals a named
                // count constant.
                if (codes.Num == 103)
                {
                    ArmDisarmUserCodesModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_CODES_ARM_DISARM_OTHER_GET)
            {
                ReportCodes.ArmDisarmOtherCodes otherCodes = ReportCodes.ArmDisarmOtherCodes.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ArmDisarmOtherCodes = otherCodes;
                ArmDisarmOtherCodesModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_CODES_KEYPADS_GET)
            {
                ReportCodes.KeypadsCodes keypadsCodes = ReportCodes.KeypadsCodes.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.KeypadsCodes[keypadsCodes.Num - 1] = keypadsCodes;
                if (keypadsCodes.Num == Constants.CONFIG_KEYPAD_NUM)
                {
                    KeypadsCodesModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_CODES_MAIN_WARNINGS_GET)
            {
                ReportCodes.MainWarnings warnings = ReportCodes.MainWarnings.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.MainWarnings = warnings;
                MainWarningsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_CODES_ZONES_GET)
            {
                ReportCodes.ZonesCodes zonesCodes = ReportCodes.ZonesCodes.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ZonesCodes[zonesCodes.Num - 1] = zonesCodes;
                // Zone codes use CONFIG_LINE_NUM as the count that triggers the reload.
                if (zonesCodes.Num == Constants.CONFIG_LINE_NUM)
                {
                    ZonesCodesModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_CODES_EXPANDERS_GET)
            {
                ReportCodes.ExpanderCodes expanderCodes = ReportCodes.ExpanderCodes.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ExpanderCodes[expanderCodes.Num - 1] = expanderCodes;
                if (expanderCodes.Num == Constants.CONFIG_EXPANDER_NUM)
                {
                    ExpanderCodesModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_CLIP_GET)
            {
                AlarmConfiguration.Clip.Clip clip = AlarmConfiguration.Clip.Clip.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ClipSettings[clip.Num - 1] = clip;
                if (clip.Num == Constants.CONFIG_CLIP_NUM)
                {
                    AlarmConfiguration.Clip.ClipSettingsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_CODES_SMS_MONITORING_GET)
            {
                ReportCodes.SmsMonitoring smsMonitoring = ReportCodes.SmsMonitoring.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.SmsMonitoring = smsMonitoring;
                SmsMonitoringModel.Instance.Load();
            }
            // Clocks are stored in slots 0 to CONFIG_CLOCK_NUM minus one, and the model reloads
            // once the last clock arrives.
            if (header.Command == Commands.COMMAND_CLOCK_GET)
            {
                AlarmConfiguration.Clocks.Clock clock = AlarmConfiguration.Clocks.Clock.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.Clocks[clock.Num - 1] = clock;
                if (clock.Num == Constants.CONFIG_CLOCK_NUM)
                {
                    AlarmConfiguration.Clocks.ClockModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_KEYPAD_OPTIONS_GET)
            {
                KeyPadOptions opt = KeyPadOptions.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.KeyPadOptions[opt.Num - 1] = opt;
                if (opt.Num == Constants.CONFIG_KEYPAD_NUM)
                {
                    KeyPadOptionsModel.Instance.Load();
                }
            }
            if (header.Command == Commands.COMMAND_SERVICE_SETTINGS_GET)
            {
                ServiceSettings settings = ServiceSettings.FromBytes(data);
                AlarmConfiguration.SystemLoaded.System.Instance.ServiceSettings = settings;
                SystemSettingsModel.Instance.Load();
            }
            if (header.Command == Commands.COMMAND_LOG_GET)
            {
                // The header is a 2-byte starting position and a 2-byte entry count, followed by
                // entries of LogEntry.Size bytes each.
                if (data.Length < 4)
                {
                    return;
                }
                ushort startPosition = BitConverter.ToUInt16(data, 0);
                ushort length = BitConverter.ToUInt16(data, 2);
                int logLength = LogEntry.Size;
                // Entry i starts at offset 4 + i × Size and gets position startPosition + i. The
                // loop stops early when the next full entry would run past the payload; for
                // example, a count of 5 with only 4 + 2 × Size bytes adds two entries. The long
                // cast keeps the bound check from overflowing int.
                for (int i = 0; i < length; i++)
                {
                    if (4 + (long)logLength * (i + 1) > data.Length)
                    {
                        break;
                    }
                    byte[] logBytes = new byte[logLength];
                    Array.Copy(data, 4 + logLength * i, logBytes, 0, logLength);

                    LogEntry logEntry = LogEntry.FromBytes(startPosition + i, logBytes);
                    LogEntryModel.Instance.Add(logEntry);
                }
            }
            if (header.Command == Commands.COMMAND_PASSWORD_INCORRECT)
            {
                // The event is raised first, and MQTT sending stops right after the dialog is
                // queued, so both happen before the user answers. Choosing Yes clears the stored
                // PIN for the current system by passing null.
                IncorrectPassword?.Invoke(this, true);
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    if (MessageBox.Show(Translations.ConnectPasswordIncorrectText, "Error", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        AlarmConfiguration.Database.DatabaseConnection.Instance.AlarmSystemPinCodeUpdate(AlarmConfiguration.SystemLoaded.System.Instance.CurrentSystem, null);
                    }
                }, new object[0]);
                MqttConnection.Instance.StopSendingMessages();
            }
            if (header.Command == Commands.COMMAND_PASSWORD_MISSING)
            {
                // The panel reports that no password is set, so CommandSend sends one.
                CommandSend.SetPassword();
            }
            if (header.Command == Commands.COMMAND_PASSWORD_SET)
            {
                // The confirmation is queued on the dispatcher and shown with fixed English text.
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    MessageBox.Show("Password set", "Password", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }, new object[0]);
            }
            if (header.Command == Commands.COMMAND_BLOCK_SYSTEM_GET)
            {
                // The first 8 payload bytes are read as one value and passed unchanged to
                // LocalUpdateModel as the block status.
                ulong blockStatus = BitConverter.ToUInt64(data, 0);
                LocalUpdateModel.Instance.BlockSet(blockStatus);
            }
            if (header.Command == Commands.COMMAND_GET_SERIAL_NUMBER)
            {
                // Three 4-byte words form the serial as 24 lowercase hex digits, each word
                // zero-padded to 8. For example, words 0x1A, 0 and 0 give 0000001a followed by
                // sixteen zeros. The same string goes to both models.
                uint sn1 = BitConverter.ToUInt32(data, 0);
                uint sn2 = BitConverter.ToUInt32(data, 4);
                uint sn3 = BitConverter.ToUInt32(data, 8);
                DiagnosticSpecialModel.Instance.SerialNumber = $"{sn1:x8}{sn2:x8}{sn3:x8}";
                LocalUpdateModel.Instance.SerialNumber = $"{sn1:x8}{sn2:x8}{sn3:x8}";
            }
        }
    }
}
