/*
 * Stores and loads several per-system alarm configuration sections in SQLite tables, as one part
 * of the DatabaseConnection class, with every row tied to a system through its system_id column.
 * Each reader runs a parameterised SELECT on the shared Connection and builds objects column by
 * column from the reader's text form of each value. Writers come in two kinds: single-row sections
 * (timers, service settings) use an INSERT once and an UPDATE afterwards, while list sections
 * delete every row of the system and insert the given list again. Every command joins the shared
 * Transaction when one is set, so a caller that opens a transaction first can make a
 * delete-and-reinsert sequence commit or roll back as a whole. Every write method returns true
 * once its statements have run, and database errors reach the caller as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Data.Sqlite;
using AlarmConfiguration.Communication.Monitoring;
using AlarmConfiguration.Data;
using AlarmConfiguration.Expanders;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Users;

namespace AlarmConfiguration.Database
{
    public partial class DatabaseConnection
    {
        #region SystemTimers
        /// <summary>
        /// Adds the single SystemTimers row for a system. SystemTimersUpdate only changes a row
        /// that already exists, so this insert has to run once for a system before any update has
        /// an effect. It returns true whenever ExecuteNonQuery does not throw.
        /// </summary>
        private bool SystemTimersInsert(int systemId, SystemTimers systemTimers)
        {
            using (var command = new SqliteCommand(
                "INSERT INTO SystemTimers(" +
                    "system_id, bell_time, ac_lost_delay, line_stabilization_time, " +
                    "intelligent_zone_time, sequence_detection_time, time_zone_hours, time_zone_minutes, " +
                    "ntp_server, summer_time" +
                ") VALUES(" +
                    "@SystemId, @BellTime, @AcLostDelay, @LineStabilizationTime, " +
                    "@IntelligentZoneTime, @SequenceDetectionTime, @TimeZoneHours, @TimeZoneMinutes, " +
                    "@NtpServer, @SummerTime" +
                ");", Connection))
            {
                // Joining the shared transaction keeps this insert inside the caller's unit of
                // work; with no transaction the statement commits on its own.
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                // The system id is bound separately from the timers object, so the same
                // SystemTimers instance can be written under any system.
                command.Parameters.AddWithValue("@SystemId", systemId);
                command.Parameters.AddWithValue("@BellTime", systemTimers.BellTime);
                command.Parameters.AddWithValue("@AcLostDelay", systemTimers.AcLostDelay);
                command.Parameters.AddWithValue("@LineStabilizationTime", systemTimers.LineStabilizationTime);
                // The column is intelligent_zone_time but the value comes from IntelligentTimer,
                // so keep the two paired if either name changes.
                command.Parameters.AddWithValue("@IntelligentZoneTime", systemTimers.IntelligentTimer);
                command.Parameters.AddWithValue("@SequenceDetectionTime", systemTimers.SequenceDetectionTime);
                command.Parameters.AddWithValue("@TimeZoneHours", systemTimers.TimeZoneHours);
                command.Parameters.AddWithValue("@TimeZoneMinutes", systemTimers.TimeZoneMinutes);
                command.Parameters.AddWithValue("@NtpServer", systemTimers.NtpServer);
                command.Parameters.AddWithValue("@SummerTime", systemTimers.SummerTime);
                command.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Overwrites every timer column of the row whose system_id matches. If no such row exists
        /// the UPDATE changes zero rows, the affected-row count from ExecuteNonQuery is not
        /// checked, and true is still returned.
        /// </summary>
        public bool SystemTimersUpdate(int systemId, SystemTimers systemTimers)
        {
            using (var command = new SqliteCommand(
                "UPDATE SystemTimers SET " +
                    "bell_time = @BellTime, " +
                    "ac_lost_delay = @AcLostDelay, " +
                    "line_stabilization_time = @LineStabilizationTime, " +
                    "intelligent_zone_time = @IntelligentZoneTime, " +
                    "sequence_detection_time = @SequenceDetectionTime, " +
                    "time_zone_hours = @TimeZoneHours, " +
                    "time_zone_minutes = @TimeZoneMinutes, " +
                    "summer_time = @SummerTime, " +
                    "ntp_server = @NtpServer " +
                "WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                command.Parameters.AddWithValue("@BellTime", systemTimers.BellTime);
                command.Parameters.AddWithValue("@AcLostDelay", systemTimers.AcLostDelay);
                command.Parameters.AddWithValue("@LineStabilizationTime", systemTimers.LineStabilizationTime);
                command.Parameters.AddWithValue("@IntelligentZoneTime", systemTimers.IntelligentTimer);
                command.Parameters.AddWithValue("@SequenceDetectionTime", systemTimers.SequenceDetectionTime);
                command.Parameters.AddWithValue("@TimeZoneHours", systemTimers.TimeZoneHours);
                command.Parameters.AddWithValue("@TimeZoneMinutes", systemTimers.TimeZoneMinutes);
                // summer_time and ntp_server are bound here in the reverse order from the insert;
                // parameters bind by name, so their order has no effect.
                command.Parameters.AddWithValue("@SummerTime", systemTimers.SummerTime);
                command.Parameters.AddWithValue("@NtpServer", systemTimers.NtpServer);
                command.ExecuteNonQuery();
            }
            return true;
        }
        #endregion
        #region Users
        /// <summary>
        /// Reads every user of a system, sorted by num. Required columns go through int.Parse or
        /// byte.Parse on their text form, so a NULL (which ToString turns into an empty string) or
        /// a num above 255 throws. The permission flags instead go through ParseQuery with a
        /// fallback of 0. A flag counts as set only when it equals exactly 1, so a stored 2 reads
        /// as false.
        /// </summary>
        public IList<User> Users(int systemId)
        {
            using (var command = new SqliteCommand(
                "SELECT * " +
                "FROM Users " +
                "WHERE system_id = @SystemId " +
                "ORDER BY num;", Connection))
            {
                // The reader is left to the caller's connection lifetime.
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                // Rows are read one at a time; the list below keeps the num order given by ORDER
                // BY.
                var usersReader = command.ExecuteReader();
                IList<User> users = new List<User>();
                while (usersReader.Read())
                {
                    // time_from and time_to must be stored as hh:mm:ss text. The parsed TimeSpan
                    // is added to DateTime.MinValue so that only the time of day carries meaning:
                    // "07:30:00" becomes 07:30 on the DateTime.MinValue day. partitions and days
                    // are cast straight to the User enums, so any integer is accepted, including
                    // values with no named member.
                    var user = new User
                    {
                        Num = byte.Parse(usersReader["num"].ToString()),
                        Name = usersReader["name"].ToString(),
                        PartitionO = (User.Partition) int.Parse(usersReader["partitions"].ToString()),
                        Code = usersReader["code"].ToString(),
                        TimeEnabled = int.Parse(usersReader["time_enabled"].ToString()) == 1,
                        TimeFrom = DateTime.MinValue.Add(TimeSpan.ParseExact(usersReader["time_from"].ToString(), @"hh\:mm\:ss", new CultureInfo("pl-PL"))),
                        TimeTo = DateTime.MinValue.Add(TimeSpan.ParseExact(usersReader["time_to"].ToString(), @"hh\:mm\:ss", new CultureInfo("pl-PL"))),
                        Active = ParseQuery("active", 0, usersReader) == 1,
                        ArmPermissions = ParseQuery("arm_permissions", 0, usersReader) == 1,
                        DisarmPermissions = ParseQuery("disarm_permissions", 0, usersReader) == 1,
                        LineBlockingPermissions = ParseQuery("line_blocking_permissions", 0, usersReader) == 1,
                        MobileApplicationAccess = ParseQuery("mobile_application_access", 0, usersReader) == 1,
                        OutputControlPermissions = ParseQuery("output_control_permissions", 0, usersReader) == 1,
                        DaysO = (User.Days) int.Parse(usersReader["days"].ToString()),
                        SupervisorCode = ParseQuery("supervisor_code", 0, usersReader) == 1,
                        KeeperCode = ParseQuery("keeper_code", 0, usersReader) == 1,
                    };
                    users.Add(user);
                }
                // An unknown system id yields an empty list, not null.
                return users;
            }
        }

        /// <summary>
        /// Replaces the complete user list of a system by deleting every Users row for systemId and
        /// then inserting one row per list element, so an empty list leaves the system with no
        /// users. Without a caller-opened Transaction each statement commits separately, so an
        /// exception part-way through the loop leaves the delete in place and only the earlier
        /// users inserted.
        /// </summary>
        public bool UsersUpdate(int systemId, IList<User> users)
        {
            using (var command = new SqliteCommand(
                "DELETE FROM Users " +
                "WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                // The delete must run before the inserts; otherwise the new rows would sit beside
                // the old ones and Users would return both.
                command.ExecuteNonQuery();
            }

            // Each user gets its own command. num values are taken from the objects as they are,
            // and the code does not check them for duplicates.
            foreach (var user in users)
            {
                using (var command = new SqliteCommand(
                    "INSERT INTO Users(" +
                        "system_id, name, num, partitions, code, time_enabled, " +
                        "days, time_from, time_to, active, arm_permissions, disarm_permissions, " +
                        "line_blocking_permissions, mobile_application_access, " +
                        "output_control_permissions, supervisor_code, keeper_code" +
                    ") VALUES (" +
                        "@SystemId, @Name, @Num, @Partitions, @Code, @TimeEnabled, " +
                        "@Days, @TimeFrom, @TimeTo, @Active, @ArmPermissions, @DisarmPermissions, " +
                        "@LineBlockingPermissions, @MobileApplicationAccess, @OutputControlPermissions, " +
                        "@SupervisorCode, @KeeperCode);", Connection))
                {
                    if (Transaction != null)
                    {
                        command.Transaction = Transaction;
                    }

                    command.Parameters.AddWithValue("@SystemId", systemId);
                    command.Parameters.AddWithValue("@Name", user.Name);
                    command.Parameters.AddWithValue("@Num", user.Num);
                    // The partitions enum is stored as its integer value, which Users casts back
                    // to User.Partition.
                    command.Parameters.AddWithValue("@Partitions", (int) user.PartitionO);
                    // A null Code is stored as an empty string, so reading it back gives "" rather
                    // than null.
                    command.Parameters.AddWithValue("@Code", user.Code ?? "");
                    // Flags are stored as 1 or 0, matching the == 1 test that Users applies when
                    // reading.
                    command.Parameters.AddWithValue("@TimeEnabled", user.TimeEnabled ? 1 : 0);
                    command.Parameters.AddWithValue("@Days", (int) user.DaysO);
                    // Written as HH:mm:00 to match the hh:mm:ss format that Users parses, so
                    // seconds are always stored as 00. The :00 format pads single digits: 07:30:45
                    // is saved as "07:30:00" and reads back as 07:30.
                    command.Parameters.AddWithValue("@TimeFrom", $"{user.TimeFrom.Hour:00}:{user.TimeFrom.Minute:00}:00");
                    command.Parameters.AddWithValue("@TimeTo", $"{user.TimeTo.Hour:00}:{user.TimeTo.Minute:00}:00");
                    command.Parameters.AddWithValue("@Active", user.Active ? 1 : 0);
                    command.Parameters.AddWithValue("@ArmPermissions", user.ArmPermissions ? 1 : 0);
                    command.Parameters.AddWithValue("@DisarmPermissions", user.DisarmPermissions ? 1 : 0);
                    command.Parameters.AddWithValue("@LineBlockingPermissions", user.LineBlockingPermissions ? 1 : 0);
                    command.Parameters.AddWithValue("@MobileApplicationAccess", user.MobileApplicationAccess ? 1 : 0);
                    command.Parameters.AddWithValue("@OutputControlPermissions", user.OutputControlPermissions ? 1 : 0);
                    command.Parameters.AddWithValue("@SupervisorCode", user.SupervisorCode ? 1 : 0);
                    command.Parameters.AddWithValue("@KeeperCode", user.KeeperCode ? 1 : 0);
                    command.ExecuteNonQuery();
                }
            }

            return true;
        }
        #endregion
        #region SMS_Notifications
        /// <summary>
        /// Reads a system's SMS notification entries, sorted by num. Unlike Users, every flag
        /// column is parsed with int.Parse, so a NULL in any of them throws. A flag is true only
        /// when its stored value is exactly 1.
        /// </summary>
        public IList<SmsNotification.SmsNotification> SmsNotifications(int systemId)
        {
            using (var command = new SqliteCommand(
                "SELECT * " +
                "FROM SmsNotifications " +
                "WHERE system_id = @SystemId " +
                "ORDER BY num;", Connection))
            {
                // Assigned even when Transaction is null, as in the other readers; the writers
                // assign it only when one is set.
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                var smsNotificationReader = command.ExecuteReader();
                IList<SmsNotification.SmsNotification> smsNotifications = new List<SmsNotification.SmsNotification>();
                while (smsNotificationReader.Read())
                {
                    // partitions is cast straight to the SmsNotification Partition enum, so any
                    // stored integer is accepted.
                    var smsNotification = new SmsNotification.SmsNotification
                    {
                        Num = byte.Parse(smsNotificationReader["num"].ToString()),
                        Name = smsNotificationReader["name"].ToString(),
                        PartitionO = (SmsNotification.SmsNotification.Partition) int.Parse(smsNotificationReader["partitions"].ToString()),
                        Phone = smsNotificationReader["phone"].ToString(),
                        Arm = int.Parse(smsNotificationReader["arm"].ToString()) == 1,
                        Disarm = int.Parse(smsNotificationReader["disarm"].ToString()) == 1,
                        Alarm = int.Parse(smsNotificationReader["alarm"].ToString()) == 1,
                        Sabotage = int.Parse(smsNotificationReader["sabotage"].ToString()) == 1,
                        Accident = int.Parse(smsNotificationReader["accident"].ToString()) == 1
                    };
                    smsNotifications.Add(smsNotification);
                }
                // A system with no entries yields an empty list.
                return smsNotifications;
            }
        }

        /// <summary>
        /// Uses the same delete-then-insert replacement as UsersUpdate. All SmsNotifications rows
        /// for systemId are removed, then each list entry is inserted with its own command and its
        /// five event flags stored as 1 or 0. An empty list clears the system's notifications.
        /// </summary>
        public bool SmsNotificationsUpdate(int systemId, IList<SmsNotification.SmsNotification> smsNotifications)
        {
            using (var command = new SqliteCommand(
                "DELETE FROM SmsNotifications " +
                "WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                // Runs before the loop so that the inserted rows become the only rows for this
                // system.
                command.ExecuteNonQuery();
            }

            foreach (var smsNotification in smsNotifications)
            {
                using (var command = new SqliteCommand(
                    "INSERT INTO SmsNotifications(" +
                        "system_id, name, num, partitions, phone, arm, " +
                        "disarm, alarm, sabotage, accident" +
                    ") VALUES (" +
                        "@SystemId, @Name, @Num, @Partitions, @Phone, @Arm, " +
                        "@Disarm, @Alarm, @Sabotage, @Accident);", Connection))
                {
                    if (Transaction != null)
                    {
                        command.Transaction = Transaction;
                    }

                    command.Parameters.AddWithValue("@SystemId", systemId);
                    command.Parameters.AddWithValue("@Name", smsNotification.Name);
                    command.Parameters.AddWithValue("@Num", smsNotification.Num);
                    // Stored as the enum's integer value, which SmsNotifications casts back.
                    command.Parameters.AddWithValue("@Partitions", (int) smsNotification.PartitionO);
                    command.Parameters.AddWithValue("@Phone", smsNotification.Phone);
                    command.Parameters.AddWithValue("@Arm", smsNotification.Arm ? 1 : 0);
                    command.Parameters.AddWithValue("@Disarm", smsNotification.Disarm ? 1 : 0);
                    command.Parameters.AddWithValue("@Alarm", smsNotification.Alarm ? 1 : 0);
                    command.Parameters.AddWithValue("@Sabotage", smsNotification.Sabotage ? 1 : 0);
                    command.Parameters.AddWithValue("@Accident", smsNotification.Accident ? 1 : 0);
                    command.ExecuteNonQuery();
                }
            }

            return true;
        }
        #endregion
        #region ServiceSettings
        /// <summary>
        /// Returns a system's service settings from the first matching row. When no row exists it
        /// inserts a default-constructed ServiceSettings for the system and returns that same
        /// object, so this read can write to the database and creates the row that
        /// ServiceSettingsUpdate later changes. Enabled is true for any non-zero value, so a stored
        /// 2 counts as enabled.
        /// </summary>
        public ServiceSettings ServiceSettings(int systemId)
        {
            using (var command = new SqliteCommand(
                "SELECT * " +
                "FROM ServiceSettings " +
                "WHERE system_id = @SystemId;", Connection))
            {
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                var serviceSettingsReader = command.ExecuteReader();
                // This default instance is both the fallback return value and the values that get
                // inserted when the row is missing.
                ServiceSettings serviceSettings = new ServiceSettings();
                if (serviceSettingsReader.Read())
                {
                    serviceSettings = new ServiceSettings()
                    {
                        Enabled = int.Parse(serviceSettingsReader["enabled"].ToString()) != 0,
                        Interval = (ServiceSettings.IntervalTime)int.Parse(serviceSettingsReader["interval"].ToString()),
                    };
                }
                else
                {
                    // Saving the defaults means the next call finds a row and takes the parsing
                    // branch.
                    ServiceSettingsInsert(systemId, serviceSettings);
                }
                return serviceSettings;
            }
        }

        /// <summary>
        /// Inserts one ServiceSettings row, with enabled stored as 1 or 0 and interval as the
        /// integer value of the IntervalTime enum, which the reader casts back.
        /// </summary>
        private bool ServiceSettingsInsert(int systemId, ServiceSettings serviceSettings)
        {
            using (var command = new SqliteCommand(
                "INSERT INTO ServiceSettings(" +
                    "system_id, enabled, interval" +
                ")" +
                "VALUES(" +
                "    @SystemId, " +
                "    @Enabled, " +
                "    @Interval" +
                ");", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                command.Parameters.AddWithValue("@Enabled", serviceSettings.Enabled ? 1 : 0);
                command.Parameters.AddWithValue("@Interval", (int) serviceSettings.Interval);
                command.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Changes the row for systemId. If ServiceSettings(systemId) was never called and no row
        /// exists, zero rows change and true is still returned.
        /// </summary>
        public bool ServiceSettingsUpdate(int systemId, ServiceSettings serviceSettings)
        {
            using (var command = new SqliteCommand(
                "UPDATE ServiceSettings SET " +
                    "enabled = @Enabled, " +
                    "interval = @Interval " +
                "WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                command.Parameters.AddWithValue("@Enabled", serviceSettings.Enabled ? 1 : 0);
                command.Parameters.AddWithValue("@Interval", (int) serviceSettings.Interval);
                command.ExecuteNonQuery();
            }
            return true;
        }
        #endregion
        #region Monitoring
        /// <summary>
        /// Reads monitoring entries sorted by num. Apart from num, name and phone_number, every
        /// column goes through ParseQuery with a fallback: "0000" for the eight accounts, an empty
        /// string for the addresses and kronos_password, 50000 and 50001 for the two ports, 2 for
        /// channel, 30 for kissoff_time, 3 for tries and 0 for the rest. Group flags are true for
        /// any non-zero value.
        /// </summary>
        public IList<Monitoring> Monitorings(int systemId)
        {
            using (var command = new SqliteCommand(
                "SELECT * " +
                "FROM Monitoring " +
                "WHERE system_id = @SystemId " +
                "ORDER BY num;", Connection))
            {
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                var monitoringReader = command.ExecuteReader();
                IList<Monitoring> monitorings = new List<Monitoring>();
                // Numeric results are narrowed by explicit casts, so in an unchecked context an
                // out-of-range value wraps: a stored port of 70000 becomes 70000 − 65536 = 4464.
                // Enum columns are cast to byte first, so a stored 258 keeps only its low byte and
                // becomes enum value 2.
                while (monitoringReader.Read())
                {
                    var monitoring = new Monitoring
                    {
                        Num = byte.Parse(monitoringReader["num"].ToString()),
                        Name = monitoringReader["name"].ToString(),
                        PhoneNumber = monitoringReader["phone_number"].ToString(),
                        Account_1 = ParseQuery("account_1", "0000", monitoringReader),
                        Account_2 = ParseQuery("account_2", "0000", monitoringReader),
                        Account_3 = ParseQuery("account_3", "0000", monitoringReader),
                        Account_4 = ParseQuery("account_4", "0000", monitoringReader),
                        Account_5 = ParseQuery("account_5", "0000", monitoringReader),
                        Account_6 = ParseQuery("account_6", "0000", monitoringReader),
                        Account_7 = ParseQuery("account_7", "0000", monitoringReader),
                        Account_8 = ParseQuery("account_8", "0000", monitoringReader),
                        Ip = ParseQuery("ip_address", "", monitoringReader),
                        Port = (ushort) ParseQuery("ip_port", 50000, monitoringReader),
                        ConnectionO = (Monitoring.ConnectionType) (byte) ParseQuery("connection_type", 0, monitoringReader),
                        GroupAlarms = ParseQuery("group_alarms", 0, monitoringReader) != 0,
                        GroupTampers = ParseQuery("group_tampers", 0, monitoringReader) != 0,
                        GroupOn = ParseQuery("group_on", 0, monitoringReader) != 0,
                        GroupOff = ParseQuery("group_off", 0, monitoringReader) != 0,
                        GroupTrouble = ParseQuery("group_trouble", 0, monitoringReader) != 0,
                        GroupTests = ParseQuery("group_tests", 0, monitoringReader) != 0,
                        IpBackup = ParseQuery("ip_address_backup", "", monitoringReader),
                        PortBackup = (ushort) ParseQuery("ip_port_backup", 50001, monitoringReader),
                        ChannelO = (Monitoring.ChannelType) (byte) ParseQuery("channel", 2, monitoringReader),
                        KissoffTime = (ushort) ParseQuery("kissoff_time", 30, monitoringReader),
                        Tries = (byte) ParseQuery("tries", 3, monitoringReader),
                        Protocol = (Monitoring.ProtocolMonitoring) (byte) ParseQuery("protocol", 0, monitoringReader),
                        KronosPassword = ParseQuery("kronos_password", "", monitoringReader)
                    };
                    monitorings.Add(monitoring);
                }
                // A system with no monitoring rows yields an empty list.
                return monitorings;
            }
        }

        /// <summary>
        /// Replaces all monitoring rows of a system, deleting them and then inserting each entry
        /// with its 28 columns. The same partial-result rule applies as in UsersUpdate when no
        /// Transaction is set and an insert fails.
        /// </summary>
        public bool MonitoringsUpdate(int systemId, IList<Monitoring> monitorings)
        {
            using (var command = new SqliteCommand(
                "DELETE FROM Monitoring " +
                "WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                // Clearing first keeps num unique per system only as far as the given list is; the
                // list itself is not checked.
                command.ExecuteNonQuery();
            }

            foreach (var monitoring in monitorings)
            {
                using (var command = new SqliteCommand(
                    "INSERT INTO Monitoring(" +
                        "system_id, name, num, phone_number, account_1, " +
                        "account_2, account_3, account_4, account_5, account_6, account_7, account_8, " +
                        "ip_address, ip_port, connection_type, ip_address_backup, ip_port_backup, channel, " +
                        "kissoff_time, tries, group_alarms, group_tampers, group_on, group_off, group_trouble, " +
                        "group_tests, protocol, kronos_password" +
                    ") VALUES (" +
                        "@SystemId, @Name, @Num, @PhoneNumber, @Account_1, @Account_2, @Account_3, @Account_4, " +
                        "@Account_5, @Account_6, @Account_7, @Account_8, @Ip, @Port, " +
                        "@Connection, @IpBackup, @PortBackup, @Channel, @KissoffTime, @Tries, @GroupAlarms, " +
                        "@GroupTampers, @GroupOn, @GroupOff, @GroupTrouble, @GroupTests, @Protocol, @KronosPassword);", Connection))
                {
                    if (Transaction != null)
                    {
                        command.Transaction = Transaction;
                    }

                    command.Parameters.AddWithValue("@SystemId", systemId);
                    command.Parameters.AddWithValue("@Name", monitoring.Name);
                    command.Parameters.AddWithValue("@Num", monitoring.Num);
                    command.Parameters.AddWithValue("@PhoneNumber", monitoring.PhoneNumber);
                    // Account numbers are stored as strings, the same type as the "0000" fallback
                    // used when reading.
                    command.Parameters.AddWithValue("@Account_1", monitoring.Account_1);
                    command.Parameters.AddWithValue("@Account_2", monitoring.Account_2);
                    command.Parameters.AddWithValue("@Account_3", monitoring.Account_3);
                    command.Parameters.AddWithValue("@Account_4", monitoring.Account_4);
                    command.Parameters.AddWithValue("@Account_5", monitoring.Account_5);
                    command.Parameters.AddWithValue("@Account_6", monitoring.Account_6);
                    command.Parameters.AddWithValue("@Account_7", monitoring.Account_7);
                    command.Parameters.AddWithValue("@Account_8", monitoring.Account_8);
                    command.Parameters.AddWithValue("@Ip", monitoring.Ip);
                    command.Parameters.AddWithValue("@Port", monitoring.Port);
                    // ConnectionO, ChannelO and Protocol are bound as enum values without the
                    // (int) cast used for the partitions columns in other tables. The reader turns
                    // whatever is stored back into the enums through a byte.
                    command.Parameters.AddWithValue("@Connection", monitoring.ConnectionO);
                    command.Parameters.AddWithValue("@IpBackup", monitoring.IpBackup);
                    command.Parameters.AddWithValue("@PortBackup", monitoring.PortBackup);
                    command.Parameters.AddWithValue("@Channel", monitoring.ChannelO);
                    command.Parameters.AddWithValue("@KissoffTime", monitoring.KissoffTime);
                    command.Parameters.AddWithValue("@Tries", monitoring.Tries);
                    // Group flags are written as 1 or 0, and the reader treats any non-zero value
                    // as true.
                    command.Parameters.AddWithValue("@GroupAlarms", monitoring.GroupAlarms ? 1 : 0);
                    command.Parameters.AddWithValue("@GroupTampers", monitoring.GroupTampers ? 1 : 0);
                    command.Parameters.AddWithValue("@GroupOn", monitoring.GroupOn ? 1 : 0);
                    command.Parameters.AddWithValue("@GroupOff", monitoring.GroupOff ? 1 : 0);
                    command.Parameters.AddWithValue("@GroupTrouble", monitoring.GroupTrouble ? 1 : 0);
                    command.Parameters.AddWithValue("@GroupTests", monitoring.GroupTests ? 1 : 0);
                    command.Parameters.AddWithValue("@Protocol", monitoring.Protocol);
                    command.Parameters.AddWithValue("@KronosPassword", monitoring.KronosPassword);
                    command.ExecuteNonQuery();
                }
            }

            return true;
        }
        #endregion
        #region Expanders
        /// <summary>
        /// Reads a system's expanders, sorted by num. impulse_power_supply goes through ParseQuery
        /// with a fallback of 0 and counts as set only when it equals exactly 1. num and name must
        /// be present, because byte.Parse on an empty string throws.
        /// </summary>
        public IList<Expander> Expanders(int systemId)
        {
            using (var command = new SqliteCommand(
                "SELECT * " +
                "FROM Expanders " +
                "WHERE system_id = @SystemId " +
                "ORDER BY num;", Connection))
            {
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                var expandersReader = command.ExecuteReader();
                IList<Expander> expanders = new List<Expander>();
                while (expandersReader.Read())
                {
                    var expander = new Expander
                    {
                        Num = byte.Parse(expandersReader["num"].ToString()),
                        Name = expandersReader["name"].ToString(),
                        ImpulsePowerSupply = ParseQuery("impulse_power_supply", 0, expandersReader) == 1
                    };
                    expanders.Add(expander);
                }
                return expanders;
            }
        }

        /// <summary>
        /// Replaces a system's expander list by deleting all of its Expanders rows and inserting
        /// each entry again, with ImpulsePowerSupply stored as 1 or 0. An empty list leaves no
        /// expanders.
        /// </summary>
        public bool ExpandersUpdate(int systemId, IList<Expander> expanders)
        {
            using (var command = new SqliteCommand(
                "DELETE FROM Expanders " +
                "WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    command.Transaction = Transaction;
                }

                command.Parameters.AddWithValue("@SystemId", systemId);
                // Runs before the inserts so that the list passed in becomes the full set of rows
                // for the system.
                command.ExecuteNonQuery();
            }

            foreach (var expander in expanders)
            {
                using (var command = new SqliteCommand(
                    "INSERT INTO Expanders(" +
                        "system_id, name, num, impulse_power_supply" +
                    ") VALUES (" +
                        "@SystemId, @Name, @Num, @ImpulsePowerSupply);", Connection))
                {
                    if (Transaction != null)
                    {
                        command.Transaction = Transaction;
                    }

                    command.Parameters.AddWithValue("@SystemId", systemId);
                    command.Parameters.AddWithValue("@Name", expander.Name);
                    command.Parameters.AddWithValue("@Num", expander.Num);
                    // Stored as 1 or 0 to match the == 1 test in Expanders.
                    command.Parameters.AddWithValue("@ImpulsePowerSupply", expander.ImpulsePowerSupply ? 1 : 0);
                    command.ExecuteNonQuery();
                }
            }

            return true;
        }
        #endregion
        #region Keypads
        /// <summary>
        /// Reads a system's keypads, sorted by num. partitions is parsed with int.Parse, so it must
        /// be present. The eight partition exit-time columns pass through ParseQuery with a
        /// fallback of 0, then a byte cast, then the ExitTimeNum enum, so only the low byte of a
        /// stored value survives. buzzer_as_bell and gong_enabled count as set only when they equal
        /// exactly 1.
        /// </summary>
        public IList<KeyPad> KeyPads(int systemId)
        {
            using (var command = new SqliteCommand(
                "SELECT * " +
                "FROM KeyPads " +
                "WHERE system_id = @SystemId " +
                "ORDER BY num;", Connection))
            {
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                var keypadReader = command.ExecuteReader();
                IList<KeyPad> keyPads = new List<KeyPad>();
                while (keypadReader.Read())
                {
                    // Each keypad is built from one row; the list keeps the num order from the
                    // query.
                    var keypad = new KeyPad
                    {
                        Num = byte.Parse(keypadReader["num"].ToString()),
                        Name = keypadReader["name"].ToString(),
                        PartitionO = (KeyPad.Partition)int.Parse(keypadReader["partitions"].ToString()),
                        ExitTimePartition1O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_1_exit_time", 0, keypadReader),
                        ExitTimePartition2O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_2_exit_time", 0, keypadReader),
                        ExitTimePartition3O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_3_exit_time", 0, keypadReader),
                        ExitTimePartition4O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_4_exit_time", 0, keypadReader),
                        ExitTimePartition5O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_5_exit_time", 0, keypadReader),
                        ExitTimePartition6O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_6_exit_time", 0, keypadReader),
                        ExitTimePartition7O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_7_exit_time", 0, keypadReader),
                        ExitTimePartition8O = (KeyPad.ExitTimeNum) (byte) ParseQuery("partition_8_exit_time", 0, keypadReader),
                        BuzzerAsBell = ParseQuery("buzzer_as_bell", 0, keypadReader) == 1,
                        GongEnabled = ParseQuery("gong_enabled", 0, keypadReader) == 1,
                    };
                    keyPads.Add(keypad);
                }
                // A system with no keypads yields an empty list.
                return keyPads;
            }
        }
        #endregion
    }
}
