/*
 * Persists per-system settings through the shared Connection and an optional current Transaction
 * held on the partial class. SMS monitoring flags are replaced by a delete followed by an insert,
 * and remote connection memory is upserted and read back. Each command joins Transaction when one
 * is open, so a caller can group several updates between BeginTransaction and CommitTransaction or
 * RollbackTransaction. With no transaction open, each statement commits on its own. Two ParseQuery
 * overloads read a reader column and fall back to a default for empty values.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using AlarmConfiguration.RemoteConnectionMemories;
using AlarmConfiguration.ReportCodes;

namespace AlarmConfiguration.Database
{
    public partial class DatabaseConnection
    {
        /// <summary>
        /// Deletes and then inserts instead of updating, so the system has exactly this row
        /// afterwards whether or not one existed before. Outside a transaction, an exception on the
        /// insert leaves the system with no row. The method returns true whenever it returns, and
        /// errors surface only as exceptions.
        /// </summary>
        public bool SmsMonitoringUpdate(int systemId, SmsMonitoring smsMonitoring)
        {
            using (SqliteCommand cmd = new SqliteCommand(@"DELETE FROM SMS_Monitoring WHERE system_id = @SystemId;", Connection))
            {
                // Microsoft.Data.Sqlite requires a command on a connection with a pending
                // transaction to carry that transaction, so setting it here is what makes the
                // statement part of the caller's batch.
                if (Transaction != null)
                    cmd.Transaction = Transaction;
                cmd.Parameters.AddWithValue(@"@SystemId", systemId);
                cmd.ExecuteNonQuery();
            }

            using (SqliteCommand cmd = new SqliteCommand(@"INSERT INTO SMS_Monitoring(system_id, alarm_panic, alarm_fire, alarm_medical, alarm_duress, alarm_box_tamper, user_arm, user_arm_night, user_disarm, key_switch, auto_arm, quick_arm, auto_arm_fail, keypad_tamper, keypad_blocked, keypad_communication_problem, warning_low_battery, warning_ac_loss, warning_false_code, warning_relay_problem, warning_periodic_test, warning_service_mode, warning_dc_missing, warning_aux_problem, warning_aux2_problem, zones_alarm, zones_trouble, zones_bypass, zones_tamper, expander_tamper, expander_dc_problem, expander_communication_problem, zones_low_battery, zones_error_value, alarm_holdup, warning_ats_problem, programming_started_ended) VALUES (@SystemId, @AlarmPanic, @AlarmFire, @AlarmMedical, @AlarmDuress, @AlarmBoxTamper, @UserArm, @UserArmNight, @UserDisarm, @KeySwitch, @AutoArm, @QuickArm, @AutoArmFail, @KeypadTamper, @KeypadBlocked, @KeypadCommunicationProblem, @WarningLowBattery, @WarningAcLoss, @WarningFalseCode, @WarningRelayProblem, @WarningPeriodicTest, @WarningServiceMode, @WarningDcMissing, @WarningAuxProblem, @WarningAux2Problem, @ZonesAlarm, @ZonesTrouble, @ZonesBypass, @ZonesTamper, @ExpanderTamper, @ExpanderDcProblem, @ExpanderCommunicationProblem, @ZonesLowBattery, @ZonesErrorValue, @AlarmHoldup, @WarningAtsProblem, @ProgrammingStartedEnded);", Connection))
            {
                if (Transaction != null)
                    cmd.Transaction = Transaction;
                cmd.Parameters.AddWithValue(@"@SystemId", systemId);
                cmd.Parameters.AddWithValue(@"@AlarmPanic", smsMonitoring.AlarmPanic);
                cmd.Parameters.AddWithValue(@"@AlarmFire", smsMonitoring.AlarmFire);
                cmd.Parameters.AddWithValue(@"@AlarmMedical", smsMonitoring.AlarmMedical);
                cmd.Parameters.AddWithValue(@"@AlarmDuress", smsMonitoring.AlarmDuress);
                cmd.Parameters.AddWithValue(@"@AlarmBoxTamper", smsMonitoring.AlarmBoxTamper);
                cmd.Parameters.AddWithValue(@"@UserArm", smsMonitoring.UserArm);
                cmd.Parameters.AddWithValue(@"@UserArmNight", smsMonitoring.UserArmNight);
                cmd.Parameters.AddWithValue(@"@UserDisarm", smsMonitoring.UserDisarm);
                cmd.Parameters.AddWithValue(@"@KeySwitch", smsMonitoring.KeySwitch);
                cmd.Parameters.AddWithValue(@"@AutoArm", smsMonitoring.AutoArm);
                cmd.Parameters.AddWithValue(@"@QuickArm", smsMonitoring.QuickArm);
                cmd.Parameters.AddWithValue(@"@AutoArmFail", smsMonitoring.AutoArmFail);
                cmd.Parameters.AddWithValue(@"@KeypadTamper", smsMonitoring.KeypadTamper);
                cmd.Parameters.AddWithValue(@"@KeypadBlocked", smsMonitoring.KeypadBlocked);
                cmd.Parameters.AddWithValue(@"@KeypadCommunicationProblem", smsMonitoring.KeypadCommunicationProblem);
                cmd.Parameters.AddWithValue(@"@WarningLowBattery", smsMonitoring.WarningLowBattery);
                cmd.Parameters.AddWithValue(@"@WarningAcLoss", smsMonitoring.WarningAcLoss);
                cmd.Parameters.AddWithValue(@"@WarningFalseCode", smsMonitoring.WarningFalseCode);
                cmd.Parameters.AddWithValue(@"@WarningRelayProblem", smsMonitoring.WarningRelayProblem);
                cmd.Parameters.AddWithValue(@"@WarningPeriodicTest", smsMonitoring.WarningPeriodicTest);
                cmd.Parameters.AddWithValue(@"@WarningServiceMode", smsMonitoring.WarningServiceMode);
                cmd.Parameters.AddWithValue(@"@WarningDcMissing", smsMonitoring.WarningDcMissing);
                cmd.Parameters.AddWithValue(@"@WarningAuxProblem", smsMonitoring.WarningAuxProblem);
                cmd.Parameters.AddWithValue(@"@WarningAux2Problem", smsMonitoring.WarningAux2Problem);
                cmd.Parameters.AddWithValue(@"@ZonesAlarm", smsMonitoring.ZonesAlarm);
                // The column zones_trouble is filled from ZonesFault, not from a property with a
                // matching name.
                cmd.Parameters.AddWithValue(@"@ZonesTrouble", smsMonitoring.ZonesFault);
                cmd.Parameters.AddWithValue(@"@ZonesBypass", smsMonitoring.ZonesBypass);
                cmd.Parameters.AddWithValue(@"@ZonesTamper", smsMonitoring.ZonesTamper);
                cmd.Parameters.AddWithValue(@"@ExpanderTamper", smsMonitoring.ExpanderTamper);
                cmd.Parameters.AddWithValue(@"@ExpanderDcProblem", smsMonitoring.ExpanderDcProblem);
                cmd.Parameters.AddWithValue(@"@ExpanderCommunicationProblem", smsMonitoring.ExpanderCommunicationProblem);
                cmd.Parameters.AddWithValue(@"@ZonesLowBattery", smsMonitoring.ZonesLowBattery);
                // The column zones_error_value is filled from ZonesNoActivity.
                cmd.Parameters.AddWithValue(@"@ZonesErrorValue", smsMonitoring.ZonesNoActivity);
                cmd.Parameters.AddWithValue(@"@AlarmHoldup", smsMonitoring.AlarmHoldup);
                cmd.Parameters.AddWithValue(@"@WarningAtsProblem", smsMonitoring.WarningAtsProblem);
                cmd.Parameters.AddWithValue(@"@ProgrammingStartedEnded", smsMonitoring.ProgrammingStartedEnded);
                cmd.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// INSERT OR REPLACE deletes any existing row that clashes on a uniqueness constraint and
        /// inserts this one. Where system_id is such a key, repeated calls leave one row with the
        /// newest values. The method always returns true.
        /// </summary>
        public bool RemoteConnectionMemoryUpdate(int systemId, RemoteConnectionMemory memory)
        {
            using (SqliteCommand cmd = new SqliteCommand(@"INSERT OR REPLACE INTO RemoteConnectionMemory(system_id, server_login, sys_ident, installer_code, address, port) VALUES (@SystemId, @ServerLogin, @SysIdent, @InstallerCode, @Address, @Port);", Connection))
            {
                if (Transaction != null)
                    cmd.Transaction = Transaction;
                cmd.Parameters.AddWithValue(@"@SystemId", systemId);
                cmd.Parameters.AddWithValue(@"@ServerLogin", memory.ServerLogin);
                cmd.Parameters.AddWithValue(@"@SysIdent", memory.SystemIdentifier);
                cmd.Parameters.AddWithValue(@"@InstallerCode", memory.InstallerCode);
                cmd.Parameters.AddWithValue(@"@Address", memory.ServerAddress);
                cmd.Parameters.AddWithValue(@"@Port", memory.ServerPort);
                cmd.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Returns null when no row matches the system. LIMIT 1 together with FirstOrDefault yields
        /// at most one result.
        /// </summary>
        public RemoteConnectionMemory RemoteConnectionMemory(int systemId)
        {
            using (SqliteCommand cmd =
                new SqliteCommand(@"SELECT * FROM RemoteConnectionMemory WHERE system_id = @SystemId LIMIT 1;",
                    Connection))
            {
                // Assigned without a null check, unlike the writers. A null Transaction simply
                // means the command runs outside any transaction.
                cmd.Transaction = Transaction;
                cmd.Parameters.AddWithValue(@"@SystemId", systemId);
                SqliteDataReader reader = cmd.ExecuteReader();
                IList<RemoteConnectionMemory> connectionMemories = new List<RemoteConnectionMemory>();
                while (reader.Read())
                {
                    RemoteConnectionMemory connectionMemory = new RemoteConnectionMemory()
                    {
                        ServerLogin = reader[@"server_login"].ToString(),
                        SystemIdentifier = reader[@"sys_ident"].ToString(),
                        InstallerCode = reader[@"installer_code"].ToString(),
                        ServerAddress = reader[@"address"].ToString(),
                        ServerPort = int.Parse(reader[@"port"].ToString())
                    };
                    connectionMemories.Add(connectionMemory);
                }

                return connectionMemories.FirstOrDefault();
            }
        }

        /// <summary>
        /// An open transaction is committed, not discarded, before a new one starts, so changes
        /// already made through it are kept.
        /// </summary>
        public bool BeginTransaction()
        {
            if (Transaction != null)
                CommitTransaction();
            Transaction = Connection.BeginTransaction();
            return true;
        }

        /// <summary>
        /// Requires an open transaction, because with Transaction null the first call throws
        /// NullReferenceException. Setting the field back to null lets later commands run outside a
        /// transaction and lets BeginTransaction start fresh.
        /// </summary>
        public bool CommitTransaction()
        {
            Transaction.Commit();
            Transaction.Dispose();
            Transaction = null;
            return true;
        }

        /// <summary>
        /// Returns true after rolling back and releasing the transaction, and false when no
        /// transaction was open.
        /// </summary>
        public bool RollbackTransaction()
        {
            if (Transaction != null)
            {
                Transaction.Rollback();
                Transaction.Dispose();
                Transaction = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// A NULL column arrives as DBNull, whose ToString is empty, so it yields defaultValue.
        /// Other text goes to int.Parse, for example "" gives defaultValue, "42" gives 42, and "x"
        /// throws.
        /// </summary>
        private static int ParseQuery(string name, int defaultValue, SqliteDataReader reader)
        {
            if (reader[name].ToString() == "") return defaultValue;
            return int.Parse(reader[name].ToString());
        }

        /// <summary>
        /// The string overload applies the same rule, so both a NULL column and an empty string
        /// stored in it return defaultValue.
        /// </summary>
        private static string ParseQuery(string name, string defaultValue, SqliteDataReader reader)
        {
            if (string.IsNullOrEmpty(reader[name].ToString())) return defaultValue;
            return reader[name].ToString();
        }
    }
}
