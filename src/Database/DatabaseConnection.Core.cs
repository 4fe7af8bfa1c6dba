/*
 * Keeps one process-wide SQLite connection to the installations file and reads and writes each
 * installation's settings through it. The lazy singleton opens the file under the saved key on
 * first use and then runs the schema script, so every table exists before any query. Per-system
 * settings live in tables whose rows carry system_id. Single-row readers go through SelectRow and
 * writers through ReplaceRow, which swaps the system's row in one statement batch. Any command
 * built while Transaction is set joins it, so a caller can group several updates and commit or
 * roll them back together.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AlarmConfiguration.Data;
using Microsoft.Data.Sqlite;

namespace AlarmConfiguration.Database
{
    /// <summary>
    /// The installations database: one SQLite file under LocalApplicationData/AlarmConfiguration,
    /// encrypted by SQLite3 Multiple Ciphers under the key kept in Settings.DatabasePassword
    /// (default "AlarmConfiguration"). The other pieces of this class read and write its tables.
    /// </summary>
    public partial class DatabaseConnection
    {
        #region Core
        /// <summary>
        /// Lazy in its default mode builds the instance once, on the first read of Instance, even
        /// when several threads read it at once. A failure of the constructor, such as a rejected
        /// key, is cached and rethrown on every later read.
        /// </summary>
        private static readonly Lazy<DatabaseConnection> _instance = new Lazy<DatabaseConnection>(() => new DatabaseConnection());

        public static DatabaseConnection Instance => _instance.Value;

        /// <summary>
        /// Open for the whole run.
        /// </summary>
        public SqliteConnection Connection { get; }

        /// <summary>
        /// The transaction BeginTransaction opened, or null. Reads and writes join it.
        /// </summary>
        public SqliteTransaction Transaction { get; private set; }

        /// <summary>
        /// Order matters here: the native library must be initialised before any SqliteConnection
        /// is built, the folder must exist before the file can be created in it, and the schema
        /// runs only after Open has checked the key.
        /// </summary>
        private DatabaseConnection()
        {
            // Binds Microsoft.Data.Sqlite to the SQLite3 Multiple Ciphers library of the bundle.
            SQLitePCL.Batteries_V2.Init();

            // CreateDirectory does nothing when the folder already exists, so repeated starts need
            // no check of their own.
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AlarmConfiguration");
            Directory.CreateDirectory(folder);
            // The key comes from Settings on every start, so the stored value must always match
            // the file's current key or this line throws.
            Connection = Open(Path.Combine(folder, "AlarmConfiguration.db"), Properties.Settings.Default.DatabasePassword);

            // Every statement of Schema uses IF NOT EXISTS, so an existing file keeps its tables
            // and rows. A table added to Tables appears on the next start, but a column added to
            // the list of a table that already exists does not reach that file.
            using (var command = new SqliteCommand(Schema, Connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens the file under the key; a new file is created encrypted with it. A wrong key
        /// throws SqliteException ("file is not a database").
        /// </summary>
        private static SqliteConnection Open(string file, string password)
        {
            // Without pooling every open applies its own key to a fresh handle.
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            // Both the open and the test read below sit inside the try, so either kind of failure
            // reaches the catch.
            try
            {
                connection.Open();
                connection.OpenWithPassword(password);
                // The key is only tried when the file is first read.
                using (var command = new SqliteCommand("SELECT count(*) FROM sqlite_master;", connection))
                {
                    command.ExecuteScalar();
                }
                return connection;
            }
            catch
            {
                // Disposing closes the handle left by a failed open or a rejected key. The
                // exception then goes on unchanged to the constructor or to ChangePassword.
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Re-keys the file. The old password is tried on a second connection first, so a wrong
        /// one throws and changes nothing. The new one is saved in Settings for the next start.
        /// </summary>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            // The test connection is closed at once. It exists only so that a wrong old password
            // throws here, before the live connection is touched.
            Open(Connection.DataSource, oldPassword).Dispose();
            // This runs only after the check above has passed. If it throws, the lines below are
            // skipped and Settings still holds the old key, which still matches the file.
            Connection.ChangePassword(newPassword);
            // The setting is written only after the re-key, because the constructor opens the file
            // with this value on the next start. Saving first would leave a stored key that fails
            // whenever the re-key did not happen.
            Properties.Settings.Default.DatabasePassword = newPassword;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Deletes the installation and every row it owns, CLIP outputs included.
        /// </summary>
        public bool RemoveSystem(int systemId)
        {
            // ClipOutput rows are found through the Clip table, so they are deleted before the
            // Clip rows; in the other order the subquery would match nothing and the outputs would
            // stay. The Tables part expands to one DELETE per entry, e.g. "DELETE FROM
            // SystemTimers WHERE system_id = @SystemId;", and the Systems row goes last. The table
            // names come only from the static Tables array, so nothing from the caller is spliced
            // into the text.
            using (var command = new SqliteCommand(
                "DELETE FROM ClipOutput WHERE clip_id IN (SELECT id FROM Clip WHERE system_id = @SystemId);" +
                "DELETE FROM Clip WHERE system_id = @SystemId;" +
                string.Concat(Tables.Select(t => $"DELETE FROM {t.Name} WHERE system_id = @SystemId;")) +
                "DELETE FROM Systems WHERE id = @SystemId;", Connection))
            {
                // Outside a transaction, SQLite commits each statement of the batch on its own, so
                // a failure partway leaves the earlier deletes done. Inside one, a rollback undoes
                // them all.
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                // One parameter serves every statement of the batch, since they all use the same
                // name.
                command.Parameters.AddWithValue("@SystemId", systemId);
                command.ExecuteNonQuery();
            }

            // Reaching this line means every statement ran; a failure throws instead, so a
            // returned result is always true.
            return true;
        }
        #endregion

        #region Schema
        /// <summary>
        /// The tables keyed by system_id, with the columns the pieces read and write. Codes,
        /// names, phones and addresses are TEXT so leading zeros survive.
        /// </summary>
        private static readonly (string Name, string Columns)[] Tables =
        {
            ("SystemTimers", "bell_time INTEGER, ac_lost_delay INTEGER, line_stabilization_time INTEGER, intelligent_zone_time INTEGER, sequence_detection_time INTEGER, time_zone_hours INTEGER, time_zone_minutes INTEGER, ntp_server TEXT, summer_time INTEGER"),
            ("SystemGeneral", "standard_compatibility INTEGER, fast_arm INTEGER, allow_line_blocking INTEGER, send_error_code INTEGER, error_code_block_keypad INTEGER, blink_on_arm INTEGER, blink_on_arm_night_not INTEGER, loud_holdup_alarm INTEGER, silent_arming_in_night_mode INTEGER, block_default_settings INTEGER, default_settings_remove_users INTEGER, allow_arm_during_fault INTEGER, eol_resistor INTEGER, deol_resistor INTEGER, line_reaction_user_time INTEGER, bat_charging INTEGER"),
            ("SystemSound", "sab_sound INTEGER"),
            ("ServiceSettings", "enabled INTEGER, interval INTEGER"),
            ("UsersGeneral", "main_user_code TEXT, installer_code TEXT, administrator_code TEXT, code_length INTEGER"),
            ("Users", "name TEXT, num INTEGER, partitions INTEGER, code TEXT, time_enabled INTEGER, days INTEGER, time_from TEXT, time_to TEXT, active INTEGER, arm_permissions INTEGER, disarm_permissions INTEGER, line_blocking_permissions INTEGER, mobile_application_access INTEGER, output_control_permissions INTEGER, supervisor_code INTEGER, keeper_code INTEGER"),
            ("SmsNotifications", "name TEXT, num INTEGER, partitions INTEGER, phone TEXT, arm INTEGER, disarm INTEGER, alarm INTEGER, sabotage INTEGER, accident INTEGER"),
            ("Monitoring", "name TEXT, num INTEGER, phone_number TEXT, account_1 TEXT, account_2 TEXT, account_3 TEXT, account_4 TEXT, account_5 TEXT, account_6 TEXT, account_7 TEXT, account_8 TEXT, ip_address TEXT, ip_port INTEGER, connection_type INTEGER, ip_address_backup TEXT, ip_port_backup INTEGER, channel INTEGER, kissoff_time INTEGER, tries INTEGER, group_alarms INTEGER, group_tampers INTEGER, group_on INTEGER, group_off INTEGER, group_trouble INTEGER, group_tests INTEGER, protocol INTEGER, kronos_password TEXT"),
            ("MonitoringOptions", "connection_every TEXT"),
            ("CommunicationGSM", "gprs_apn TEXT, apn_user TEXT, apn_password TEXT, sim_pin_code TEXT"),
            ("CommunicationCloud", "connection INTEGER, cloud_address TEXT, port INTEGER"),
            ("CommunicationTcpIp", "connection INTEGER, ssid TEXT, wifi_password TEXT, dhcp_on INTEGER, ip TEXT, mask TEXT, gateway TEXT, dns1 TEXT, dns2 TEXT"),
            ("Expanders", "name TEXT, num INTEGER, impulse_power_supply INTEGER"),
            ("KeyPads", "name TEXT, num INTEGER, partitions INTEGER, partition_1_exit_time INTEGER, partition_2_exit_time INTEGER, partition_3_exit_time INTEGER, partition_4_exit_time INTEGER, partition_5_exit_time INTEGER, partition_6_exit_time INTEGER, partition_7_exit_time INTEGER, partition_8_exit_time INTEGER, buzzer_as_bell INTEGER, gong_enabled INTEGER"),
            ("KeyPadSettings", "num INTEGER, fire_button_active INTEGER, panic_button_active INTEGER, medical_button_active INTEGER, show_entry_time INTEGER, show_exit_time INTEGER, show_partition_state INTEGER, lcd_blanking INTEGER, led_blanking INTEGER, ac_led_blinking INTEGER, buzzer_fault_disable INTEGER, disable_during_supervision INTEGER, brightness INTEGER, buzzer INTEGER, backlight_time INTEGER, F1 INTEGER, F2 INTEGER, F3 INTEGER, F4 INTEGER, F5 INTEGER, F6 INTEGER"),
            ("Outputs", "name TEXT, serial_number TEXT, num INTEGER, type INTEGER, action INTEGER, partition_action INTEGER, line_action INTEGER, system_action INTEGER, pulse_time INTEGER, partitions INTEGER, line_num INTEGER, partition_num INTEGER"),
            ("Lines", "name TEXT, serial_number TEXT, num INTEGER, partitions INTEGER, line_type INTEGER, sound_type INTEGER, line_connection_type INTEGER, reaction_time INTEGER, block_enabled INTEGER, gong INTEGER, double_fire_verification INTEGER, transmission_delay INTEGER, alarm_delay INTEGER, verification_num INTEGER, trigger_num INTEGER, trigger_num_time INTEGER, allow_arm_not_ready INTEGER, night INTEGER, error_trigger_enabled INTEGER, error_trigger_time INTEGER, bell_counter INTEGER, transmission_counter INTEGER, radio_24_zone INTEGER, radio_sensitivity INTEGER"),
            ("Partitions", "num INTEGER, name TEXT, active INTEGER, enter_time_1 INTEGER, enter_time_2 INTEGER, exit_time_1 INTEGER, exit_time_2 INTEGER, exit_time_special INTEGER, monitoring INTEGER, night_mode_enabled INTEGER"),
            ("AlarmCodes", "panic_code_event TEXT, panic_code_restore TEXT, fire_code_event TEXT, fire_code_restore TEXT, medical_code_event TEXT, medical_code_restore TEXT, duress_code_event TEXT, duress_code_restore TEXT, box_tamper_code_event TEXT, box_tamper_code_restore TEXT, holdup_code_event TEXT, holdup_code_restore TEXT"),
            ("ArmDisarmOtherCodes", "key_switch_event TEXT, key_switch_restore TEXT, auto_arm_disarm_event TEXT, auto_arm_disarm_restore TEXT, quick_arm_event TEXT, auto_arm_fail_event TEXT"),
            ("ArmDisarmUsersCodes", "num INTEGER, arm_code TEXT, disarm_code TEXT, arm_night_code TEXT"),
            ("KeypadsCodes", "num INTEGER, tamper_event TEXT, tamper_restore TEXT, block_event TEXT, block_restore TEXT, communication_problem_event TEXT, communication_problem_restore TEXT"),
            ("ZonesCodes", "num INTEGER, alarm_event TEXT, alarm_restore TEXT, trouble_event TEXT, trouble_restore TEXT, bypass_event TEXT, bypass_restore TEXT, tamper_event TEXT, tamper_restore TEXT, low_battery_event TEXT, low_battery_restore TEXT, no_activity_event TEXT, no_activity_restore TEXT"),
            ("MainWarnings", "low_battery_event TEXT, low_battery_restore TEXT, ac_loss_event TEXT, ac_loss_restore TEXT, false_code_event TEXT, false_code_restore TEXT, relay_problem_event TEXT, relay_problem_restore TEXT, periodic_test_event TEXT, enter_service_mode_event TEXT, enter_service_mode_restore TEXT, dc_missing_event TEXT, dc_missing_restore TEXT, aux_problem_event TEXT, aux_problem_restore TEXT, aux2_problem_event TEXT, aux2_problem_restore TEXT, ats_problem_event TEXT, ats_problem_restore TEXT, programming_started_event TEXT, programming_ended_event TEXT"),
            ("ExpanderCodes", "num INTEGER, tamper_event TEXT, tamper_restore TEXT, dc_problem_event TEXT, dc_problem_restore TEXT, communication_problem_event TEXT, communication_problem_restore TEXT"),
            ("Clock", "num INTEGER, name TEXT, hour INTEGER, minute INTEGER, days INTEGER, action INTEGER, object_num INTEGER, active INTEGER"),
            ("SMS_Monitoring", "alarm_panic INTEGER, alarm_fire INTEGER, alarm_medical INTEGER, alarm_duress INTEGER, alarm_box_tamper INTEGER, user_arm INTEGER, user_arm_night INTEGER, user_disarm INTEGER, key_switch INTEGER, auto_arm INTEGER, quick_arm INTEGER, auto_arm_fail INTEGER, keypad_tamper INTEGER, keypad_blocked INTEGER, keypad_communication_problem INTEGER, warning_low_battery INTEGER, warning_ac_loss INTEGER, warning_false_code INTEGER, warning_relay_problem INTEGER, warning_periodic_test INTEGER, warning_service_mode INTEGER, warning_dc_missing INTEGER, warning_aux_problem INTEGER, warning_aux2_problem INTEGER, zones_alarm INTEGER, zones_trouble INTEGER, zones_bypass INTEGER, zones_tamper INTEGER, expander_tamper INTEGER, expander_dc_problem INTEGER, expander_communication_problem INTEGER, zones_low_battery INTEGER, zones_error_value INTEGER, alarm_holdup INTEGER, warning_ats_problem INTEGER, programming_started_ended INTEGER"),
            // UNIQUE lets RemoteConnectionMemoryUpdate's INSERT OR REPLACE overwrite the row.
            ("RemoteConnectionMemory", "server_login TEXT, sys_ident TEXT, installer_code TEXT, address TEXT, port INTEGER, UNIQUE(system_id)"),
        };

        /// <summary>
        /// Created when absent. Clip ids are AUTOINCREMENT so a saved clip never gets the id of
        /// a deleted one and with it the old ClipOutput rows.
        /// </summary>
        private static readonly string Schema =
            "CREATE TABLE IF NOT EXISTS Systems(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, date TEXT, modifyDate TEXT, pin_code INTEGER);" +
            "CREATE TABLE IF NOT EXISTS Clip(id INTEGER PRIMARY KEY AUTOINCREMENT, system_id INTEGER, num INTEGER, active INTEGER, phone TEXT);" +
            "CREATE TABLE IF NOT EXISTS ClipOutput(clip_id INTEGER, output_num INTEGER, action INTEGER);" +
            string.Concat(Tables.Select(t => $"CREATE TABLE IF NOT EXISTS {t.Name}(system_id INTEGER, {t.Columns});"));
        #endregion

        #region Single-row settings
        // The settings below have one row per system. A read of a system with no row returns the
        // record's defaults; an update replaces the row (delete, then insert), like
        // SmsMonitoringUpdate.

        public SystemTimers SystemTimers(int systemId)
        {
            // A fresh record holds the values that are returned when the system has no row.
            var result = new SystemTimers();
            using (var command = SelectRow("SystemTimers", systemId))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    // SystemTimersUpdate only updates, so the row is made here.
                    SystemTimersInsert(systemId, result);
                    return result;
                }

                // Each value goes through its text form and the parse for the property's type. A
                // stored number outside that type's range, such as 70000 for a ushort, throws
                // OverflowException rather than wrapping.
                result.BellTime = ushort.Parse(reader["bell_time"].ToString());
                result.AcLostDelay = ushort.Parse(reader["ac_lost_delay"].ToString());
                result.LineStabilizationTime = byte.Parse(reader["line_stabilization_time"].ToString());
                result.IntelligentTimer = ushort.Parse(reader["intelligent_zone_time"].ToString());
                result.SequenceDetectionTime = ushort.Parse(reader["sequence_detection_time"].ToString());
                // sbyte keeps the sign, so a stored -5 reads back as -5.
                result.TimeZoneHours = sbyte.Parse(reader["time_zone_hours"].ToString());
                result.TimeZoneMinutes = sbyte.Parse(reader["time_zone_minutes"].ToString());
                result.NtpServer = reader["ntp_server"].ToString();
                result.SummerTime = byte.Parse(reader["summer_time"].ToString());
            }
            return result;
        }

        public SystemGeneral SystemGeneral(int systemId)
        {
            var result = new SystemGeneral();
            using (var command = SelectRow("SystemGeneral", systemId))
            using (var reader = command.ExecuteReader())
            {
                // No row means this system has never had these settings saved. The untouched
                // record is returned and nothing is written, unlike SystemTimers.
                if (!reader.Read()) return result;

                // Flags come back as numbers, and any nonzero value reads as true, so a stored 1
                // and a stray 2 both give true.
                result.StandardCompatibility = ParseQuery("standard_compatibility", 0, reader) != 0;
                result.FastArm = ParseQuery("fast_arm", 0, reader) != 0;
                result.AllowLineBlocking = ParseQuery("allow_line_blocking", 0, reader) != 0;
                result.SendErrorCode = ParseQuery("send_error_code", 0, reader) != 0;
                result.ErrorCodeBlockKeyPad = ParseQuery("error_code_block_keypad", 0, reader) != 0;
                result.BlinkOnArm = ParseQuery("blink_on_arm", 0, reader) != 0;
                result.BlinkOnArmNightNot = ParseQuery("blink_on_arm_night_not", 0, reader) != 0;
                result.LoudHoldUpAlarm = ParseQuery("loud_holdup_alarm", 0, reader) != 0;
                result.SilentArmingInNightMode = ParseQuery("silent_arming_in_night_mode", 0, reader) != 0;
                result.BlockDefaultSettings = ParseQuery("block_default_settings", 0, reader) != 0;
                result.DefaultSettingsRemoveUsers = ParseQuery("default_settings_remove_users", 0, reader) != 0;
                result.AllowArmDuringFault = ParseQuery("allow_arm_during_fault", 0, reader) != 0;
                // Enum columns are narrowed to byte and then cast. The enum values must therefore
                // keep matching the bytes that SystemGeneralUpdate stores through the same (byte)
                // casts.
                result.EOLResistor = (Data.SystemGeneral.Resistor)(byte)ParseQuery("eol_resistor", 2, reader);
                result.DEOLResistor = (Data.SystemGeneral.Resistor)(byte)ParseQuery("deol_resistor", 2, reader);
                result.LineReactionUserTime = (ushort)ParseQuery("line_reaction_user_time", 30, reader);
                // Unknown stored values fall back to a valid charging current.
                result.BatCharging = Data.SystemGeneral.GetBatteryData(ParseQuery("bat_charging", 36, reader));
            }
            return result;
        }

        /// <summary>
        /// Writes all sixteen columns that SystemGeneral reads, with the enums and the battery
        /// value narrowed to byte. Because the old row is deleted first, any column left out of
        /// this list would read back as NULL.
        /// </summary>
        public bool SystemGeneralUpdate(int systemId, SystemGeneral general)
        {
            return ReplaceRow("SystemGeneral", systemId,
                ("standard_compatibility", general.StandardCompatibility), ("fast_arm", general.FastArm),
                ("allow_line_blocking", general.AllowLineBlocking), ("send_error_code", general.SendErrorCode),
                ("error_code_block_keypad", general.ErrorCodeBlockKeyPad), ("blink_on_arm", general.BlinkOnArm),
                ("blink_on_arm_night_not", general.BlinkOnArmNightNot), ("loud_holdup_alarm", general.LoudHoldUpAlarm),
                ("silent_arming_in_night_mode", general.SilentArmingInNightMode), ("block_default_settings", general.BlockDefaultSettings),
                ("default_settings_remove_users", general.DefaultSettingsRemoveUsers), ("allow_arm_during_fault", general.AllowArmDuringFault),
                ("eol_resistor", (byte)general.EOLResistor), ("deol_resistor", (byte)general.DEOLResistor),
                ("line_reaction_user_time", general.LineReactionUserTime), ("bat_charging", (byte)general.BatCharging));
        }

        public SystemSound SystemSound(int systemId)
        {
            var result = new SystemSound();
            using (var command = SelectRow("SystemSound", systemId))
            using (var reader = command.ExecuteReader())
            {
                // Same effect as the early return of the other readers: without a row, the record
                // keeps its initial value.
                if (reader.Read())
                {
                    result.SabSound = (Data.SystemSound.SabotageSound)(byte)ParseQuery("sab_sound", 4, reader);
                }
            }
            return result;
        }

        public bool SystemSoundUpdate(int systemId, SystemSound sound)
        {
            return ReplaceRow("SystemSound", systemId, ("sab_sound", (byte)sound.SabSound));
        }

        public UsersGeneral UsersGeneral(int systemId)
        {
            var result = new UsersGeneral();
            using (var command = SelectRow("UsersGeneral", systemId))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read()) return result;

                // Codes are TEXT, so a code such as "0012" comes back with its leading zeros. A
                // NULL column arrives as DBNull, whose ToString gives an empty string rather than
                // null.
                result.MainUserCode = reader["main_user_code"].ToString();
                result.InstallerCode = reader["installer_code"].ToString();
                result.AdministratorCode = reader["administrator_code"].ToString();
                result.Length = (Data.UsersGeneral.CodeLength)(byte)ParseQuery("code_length", 4, reader);
            }
            return result;
        }

        public bool UsersGeneralUpdate(int systemId, UsersGeneral usersGeneral)
        {
            return ReplaceRow("UsersGeneral", systemId,
                ("main_user_code", usersGeneral.MainUserCode), ("installer_code", usersGeneral.InstallerCode),
                ("administrator_code", usersGeneral.AdministratorCode), ("code_length", (byte)usersGeneral.Length));
        }

        public CommunicationGSM CommunicationGSM(int systemId)
        {
            var result = new CommunicationGSM();
            using (var command = SelectRow("CommunicationGSM", systemId))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read()) return result;

                result.GPRS_APN = reader["gprs_apn"].ToString();
                result.APNUser = reader["apn_user"].ToString();
                result.APNPassword = reader["apn_password"].ToString();
                result.SIM_PinCode = reader["sim_pin_code"].ToString();
            }
            return result;
        }

        public bool CommunicationGSMUpdate(int systemId, CommunicationGSM gsm)
        {
            return ReplaceRow("CommunicationGSM", systemId,
                ("gprs_apn", gsm.GPRS_APN), ("apn_user", gsm.APNUser), ("apn_password", gsm.APNPassword), ("sim_pin_code", gsm.SIM_PinCode));
        }

        public CommunicationCloud CommunicationCloud(int systemId)
        {
            var result = new CommunicationCloud();
            using (var command = SelectRow("CommunicationCloud", systemId))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read()) return result;

                result.Connection = (Data.CommunicationCloud.ConnectionType)(byte)ParseQuery("connection", 0, reader);
                result.CloudAddress = reader["cloud_address"].ToString();
                result.Port = (ushort)ParseQuery("port", 8883, reader);
            }
            return result;
        }

        public bool CommunicationCloudUpdate(int systemId, CommunicationCloud cloud)
        {
            return ReplaceRow("CommunicationCloud", systemId,
                ("connection", (byte)cloud.Connection), ("cloud_address", cloud.CloudAddress), ("port", cloud.Port));
        }

        public CommunicationTcpIp CommunicationTcpIp(int systemId)
        {
            var result = new CommunicationTcpIp();
            using (var command = SelectRow("CommunicationTcpIp", systemId))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read()) return result;

                result.Connection = (Data.CommunicationTcpIp.ConnectionType)(byte)ParseQuery("connection", 2, reader);
                result.Ssid = reader["ssid"].ToString();
                result.WiFiPassword = reader["wifi_password"].ToString();
                result.DhcpOn = ParseQuery("dhcp_on", 0, reader) != 0;
                result.Ip = reader["ip"].ToString();
                result.Mask = reader["mask"].ToString();
                result.Gateway = reader["gateway"].ToString();
                result.Dns1 = reader["dns1"].ToString();
                result.Dns2 = reader["dns2"].ToString();
            }
            return result;
        }

        public bool CommunicationTcpIpUpdate(int systemId, CommunicationTcpIp tcp)
        {
            return ReplaceRow("CommunicationTcpIp", systemId,
                ("connection", (byte)tcp.Connection), ("ssid", tcp.Ssid), ("wifi_password", tcp.WiFiPassword), ("dhcp_on", tcp.DhcpOn),
                ("ip", tcp.Ip), ("mask", tcp.Mask), ("gateway", tcp.Gateway), ("dns1", tcp.Dns1), ("dns2", tcp.Dns2));
        }

        public MonitoringOptions MonitoringOptions(int systemId)
        {
            var result = new MonitoringOptions();
            using (var command = SelectRow("MonitoringOptions", systemId))
            using (var reader = command.ExecuteReader())
            {
                // Without a row, MonitoringConnectionEvery keeps the record's initial value.
                if (reader.Read())
                {
                    // Stored as "hh:mm:00", like the users' schedule times.
                    result.MonitoringConnectionEvery = DateTime.MinValue.Add(
                        TimeSpan.ParseExact(reader["connection_every"].ToString(), @"hh\:mm\:ss", CultureInfo.InvariantCulture));
                }
            }
            return result;
        }

        public bool MonitoringOptionsUpdate(int systemId, MonitoringOptions options)
        {
            // Only the hour and minute are kept. For example, 07:05:42 is stored as "07:05:00",
            // and reading it back gives 07:05 on DateTime.MinValue's date, so neither the date
            // part nor the seconds round-trip.
            var every = options.MonitoringConnectionEvery;
            return ReplaceRow("MonitoringOptions", systemId, ("connection_every", $"{every.Hour:00}:{every.Minute:00}:00"));
        }

        /// <summary>
        /// The caller owns the returned command and disposes it; each reader above wraps both the
        /// command and its reader in using blocks. Assigning Transaction when it is null leaves the
        /// command outside any transaction.
        /// </summary>
        private SqliteCommand SelectRow(string table, int systemId)
        {
            var command = new SqliteCommand($"SELECT * FROM {table} WHERE system_id = @SystemId;", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@SystemId", systemId);
            return command;
        }

        /// <summary>
        /// Deletes the system's row of the table and inserts the given column values; both join
        /// the open transaction, if any.
        /// </summary>
        private bool ReplaceRow(string table, int systemId, params (string Column, object Value)[] values)
        {
            // For example, ReplaceRow("SystemSound", 5, ("sab_sound", 4)) builds "DELETE FROM
            // SystemSound WHERE system_id = @SystemId;INSERT INTO SystemSound(system_id,
            // sab_sound) VALUES (@SystemId, @sab_sound);" and binds @SystemId = 5 and @sab_sound =
            // 4. Column names double as parameter names, so each must be a valid identifier and
            // appear only once in the list. These tables have no key on system_id, so the delete
            // also clears any extra rows a system may have gathered.
            using (var command = new SqliteCommand(
                $"DELETE FROM {table} WHERE system_id = @SystemId;" +
                $"INSERT INTO {table}(system_id, {string.Join(", ", values.Select(v => v.Column))}) " +
                $"VALUES (@SystemId, {string.Join(", ", values.Select(v => "@" + v.Column))});", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                foreach (var (column, value) in values)
                {
                    command.Parameters.AddWithValue("@" + column, value);
                }
                command.ExecuteNonQuery();
            }

            // As in RemoveSystem, a failure throws, so the result is true whenever the method
            // returns.
            return true;
        }
        #endregion
    }
}
