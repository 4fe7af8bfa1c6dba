/*
 * Loads and saves the report-code settings of one alarm system in SQLite tables keyed by system
 * id: the system's PIN, three single-row groups (alarm codes, arm/disarm other codes, main
 * warnings) and three numbered lists (user, keypad and zone codes). Every command runs on the
 * class's shared Connection and is attached to its Transaction when one is set, so a caller can
 * group several calls and commit or roll them back together. Single-row readers create the row on
 * first read, which the matching UPDATE methods depend on. List savers delete a system's rows and
 * re-insert the supplied list.
 */
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.Data;

namespace AlarmConfiguration.Database
{
    public partial class DatabaseConnection
    {
        /// <summary>
        /// Writes the PIN onto the Systems row whose id matches the given system; a null pinCode
        /// clears the column instead of storing a number.
        /// </summary>
        public bool AlarmSystemPinCodeUpdate(AlarmSystem system, int? pinCode)
        {
            var updateCmd = "UPDATE Systems " +
                        "SET pin_code=@PinCode " +
                        "WHERE id=@Id;";
            using (var tableCmd = new SqliteCommand(updateCmd, Connection))
            {
                // Only attaches the shared transaction when one is open; otherwise the statement
                // runs on the connection in autocommit mode.
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }
                tableCmd.Parameters.AddWithValue("@Id", system.Id);
                // A null value is written as DBNull so the column becomes SQL NULL, which
                // AlarmSystemPinCodeGet later reads back as null.
                if(pinCode != null)
                {
                    tableCmd.Parameters.AddWithValue("@PinCode", pinCode);    
                } else
                {
                    tableCmd.Parameters.AddWithValue("@PinCode", System.DBNull.Value);
                }
                tableCmd.ExecuteNonQuery();
            }

            // Returns true whenever ExecuteNonQuery does not throw, even if no Systems row matched
            // the id and nothing changed.
            return true;
        }

        /// <summary>
        /// Reads the stored PIN for the system, returning null when no Systems row matches or when
        /// pin_code cannot be parsed as an int.
        /// </summary>
        public int? AlarmSystemPinCodeGet(AlarmSystem system)
        {
            var query = "SELECT * FROM Systems WHERE id=@Id;";

            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                // Assigned without a null check, so when no transaction is open the command's
                // Transaction is simply set to null.
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@Id", system.Id);

                var reader = tableCmd.ExecuteReader();

                if (reader.Read())
                {
                    // The column is converted through ToString before parsing, so a NULL column
                    // gives an empty string and TryParse fails; a stored 1234 becomes "1234" and
                    // then 1234.
                    if(int.TryParse(reader["pin_code"].ToString(), out int pinCode))
                    {
                        return pinCode;
                    }
                    
                    // Reached when the row exists but its pin_code is empty or not an integer.
                    return null;
                }

                // Reached when no Systems row has this id.
                return null;
            }
        }

        /// <summary>
        /// Returns the alarm codes row for the system, or, when none exists yet, inserts a row
        /// built from a new AlarmCodes object and returns that same object.
        /// </summary>
        public AlarmCodes AlarmCodes(int systemId)
        {
            var query = "SELECT * FROM AlarmCodes WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                var reader = tableCmd.ExecuteReader();

                // Starts as a fresh object so that the no-row branch below has values to insert
                // and return.
                var returnValue = new AlarmCodes();

                if (reader.Read())
                {

                    // Most columns are copied as their string form; the two holdup columns go
                    // through ParseQuery with the column name, a literal string and the reader, so
                    // their handling is decided there rather than by a plain ToString.
                    returnValue = new AlarmCodes()
                    {
                        PanicCodeEvent = reader["panic_code_event"].ToString(),
                        PanicCodeRestore = reader["panic_code_restore"].ToString(),
                        FireCodeEvent = reader["fire_code_event"].ToString(),
                        FireCodeRestore = reader["fire_code_restore"].ToString(),
                        MedicalCodeEvent = reader["medical_code_event"].ToString(),
                        MedicalCodeRestore = reader["medical_code_restore"].ToString(),

                        DuressCodeEvent = reader["duress_code_event"].ToString(),
                        DuressCodeRestore = reader["duress_code_restore"].ToString(),
                        BoxTamperCodeEvent = reader["box_tamper_code_event"].ToString(),
                        BoxTamperCodeRestore = reader["box_tamper_code_restore"].ToString(),
                        HoldupAlarmCodeEvent = ParseQuery("holdup_code_event", "120", reader),
                        HoldupAlarmCodeRestore = ParseQuery("holdup_code_restore", "120", reader)
                    };
                }
                else
                {
                    // Creating the row here ensures a later AlarmCodesUpdate has a row to match;
                    // the returned object holds the same values that were inserted.
                    AlarmCodesInsert(systemId, returnValue);
                }

                // The caller gets the loaded values when a row existed, or the freshly inserted
                // object otherwise.
                return returnValue;
            }
        }

        /// <summary>
        /// Inserts one AlarmCodes row for the system, used only by AlarmCodes when the read found
        /// no row.
        /// </summary>
        private bool AlarmCodesInsert(int systemId, AlarmCodes alarmCodes)
        {
            // The final parameter @HoldupAlarmCodeEventRestore fills holdup_code_restore;
            // AlarmCodesUpdate uses the same name, so a rename must change both statements and
            // their AddWithValue calls.
            var query = "INSERT INTO AlarmCodes(system_id, panic_code_event, panic_code_restore, fire_code_event, fire_code_restore, medical_code_event, medical_code_restore, duress_code_event, duress_code_restore, box_tamper_code_event, box_tamper_code_restore, holdup_code_event, holdup_code_restore)" +
                        "VALUES(      @SystemId,      @PanicCodeEvent,      @PanicCodeRestore,      @FireCodeEvent,      @FireCodeRestore,      @MedicalCodeEvent,      @MedicalCodeRestore,     @DuressCodeEvent,      @DuressCodeRestore,     @BoxTamperCodeEvent,      @BoxTamperCodeRestore,      @HoldupAlarmCodeEvent,      @HoldupAlarmCodeEventRestore );";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }
                // Each column gets its own parameter, so the code values are bound as data and
                // never spliced into the SQL text.
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);
                tableCmd.Parameters.AddWithValue("@PanicCodeEvent", alarmCodes.PanicCodeEvent);
                tableCmd.Parameters.AddWithValue("@PanicCodeRestore", alarmCodes.PanicCodeRestore);
                tableCmd.Parameters.AddWithValue("@FireCodeEvent", alarmCodes.FireCodeEvent);
                tableCmd.Parameters.AddWithValue("@FireCodeRestore", alarmCodes.FireCodeRestore);
                tableCmd.Parameters.AddWithValue("@MedicalCodeEvent", alarmCodes.MedicalCodeEvent);
                tableCmd.Parameters.AddWithValue("@MedicalCodeRestore", alarmCodes.MedicalCodeRestore);
                tableCmd.Parameters.AddWithValue("@DuressCodeEvent", alarmCodes.DuressCodeEvent);
                tableCmd.Parameters.AddWithValue("@DuressCodeRestore", alarmCodes.DuressCodeRestore);
                tableCmd.Parameters.AddWithValue("@BoxTamperCodeEvent", alarmCodes.BoxTamperCodeEvent);
                tableCmd.Parameters.AddWithValue("@BoxTamperCodeRestore", alarmCodes.BoxTamperCodeRestore);
                tableCmd.Parameters.AddWithValue("@HoldupAlarmCodeEvent", alarmCodes.HoldupAlarmCodeEvent);
                // Binds HoldupAlarmCodeRestore to the parameter that the VALUES list places in the
                // holdup_code_restore position.
                tableCmd.Parameters.AddWithValue("@HoldupAlarmCodeEventRestore", alarmCodes.HoldupAlarmCodeRestore);
                tableCmd.ExecuteNonQuery();
            }

            // Returns true on any completed insert; failures surface as exceptions from
            // ExecuteNonQuery.
            return true;
        }

        /// <summary>
        /// Overwrites every code column of the system's AlarmCodes row with the values in
        /// alarmCodes.
        /// </summary>
        public bool AlarmCodesUpdate(int systemId, AlarmCodes alarmCodes)
        {
            // Matches on system_id only; if AlarmCodes(systemId) has never run, there may be no
            // row and the update changes nothing without raising an error.
            var updateCmd = "UPDATE AlarmCodes SET" +
                "     panic_code_event = @PanicCodeEvent," +
                "     panic_code_restore = @PanicCodeRestore," +
                "     fire_code_event = @FireCodeEvent," +
                "     fire_code_restore = @FireCodeRestore," +
                "     medical_code_event = @MedicalCodeEvent," +
                "    medical_code_restore = @MedicalCodeRestore," +
                "     duress_code_event = @DuressCodeEvent," +
                "    duress_code_restore = @DuressCodeRestore," +
                "     box_tamper_code_event = @BoxTamperCodeEvent," +
                "     box_tamper_code_restore = @BoxTamperCodeRestore," +
                "     holdup_code_event = @HoldupAlarmCodeEvent," +
                "     holdup_code_restore = @HoldupAlarmCodeEventRestore " +
                "WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(updateCmd, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }

                // Parameter order does not matter here because each value is bound by name.
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);
                tableCmd.Parameters.AddWithValue("@PanicCodeEvent", alarmCodes.PanicCodeEvent);
                tableCmd.Parameters.AddWithValue("@PanicCodeRestore", alarmCodes.PanicCodeRestore);
                tableCmd.Parameters.AddWithValue("@FireCodeEvent", alarmCodes.FireCodeEvent);
                tableCmd.Parameters.AddWithValue("@FireCodeRestore", alarmCodes.FireCodeRestore);
                tableCmd.Parameters.AddWithValue("@MedicalCodeEvent", alarmCodes.MedicalCodeEvent);
                tableCmd.Parameters.AddWithValue("@MedicalCodeRestore", alarmCodes.MedicalCodeRestore);

                tableCmd.Parameters.AddWithValue("@DuressCodeEvent", alarmCodes.DuressCodeEvent);
                tableCmd.Parameters.AddWithValue("@DuressCodeRestore", alarmCodes.DuressCodeRestore);
                tableCmd.Parameters.AddWithValue("@BoxTamperCodeEvent", alarmCodes.BoxTamperCodeEvent);
                tableCmd.Parameters.AddWithValue("@BoxTamperCodeRestore", alarmCodes.BoxTamperCodeRestore);
                tableCmd.Parameters.AddWithValue("@HoldupAlarmCodeEvent", alarmCodes.HoldupAlarmCodeEvent);
                // The holdup restore value is bound under the same parameter name the insert uses.
                tableCmd.Parameters.AddWithValue("@HoldupAlarmCodeEventRestore", alarmCodes.HoldupAlarmCodeRestore);

                tableCmd.ExecuteNonQuery();
            }

            // Returns true even when zero rows were updated.
            return true;
        }

        /// <summary>
        /// Same read-or-create pattern as AlarmCodes, for the ArmDisarmOtherCodes table.
        /// </summary>
        public ArmDisarmOtherCodes ArmDisarmOtherCodes(int systemId)
        {
            var query = "SELECT * FROM ArmDisarmOtherCodes WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                var reader = tableCmd.ExecuteReader();

                // A new object is kept ready so the no-row path can insert it and return it
                // unchanged.
                var returnValue = new ArmDisarmOtherCodes();

                if (reader.Read())
                {
                    // Every column here is copied with ToString, so a NULL column becomes an empty
                    // string rather than null.
                    returnValue = new ArmDisarmOtherCodes()
                    {
                        KeySwitchEvent = reader["key_switch_event"].ToString(),
                        KeySwitchRestore = reader["key_switch_restore"].ToString(),
                        AutoArmDisarmEvent = reader["auto_arm_disarm_event"].ToString(),
                        AutoArmDisarmRestore = reader["auto_arm_disarm_restore"].ToString(),
                        QuickArmEvent = reader["quick_arm_event"].ToString(),
                        AutoArmFailEvent = reader["auto_arm_fail_event"].ToString()
                    };
                }
                else
                {
                    // Creates the row on first access so that ArmDisarmOtherCodesUpdate later has
                    // a row to change.
                    ArmDisarmOtherCodesInsert(systemId, returnValue);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Inserts the single ArmDisarmOtherCodes row for the system with the six code values from
        /// the object passed in.
        /// </summary>
        private bool ArmDisarmOtherCodesInsert(int systemId, ArmDisarmOtherCodes armDisarmOtherCodes)
        {
            // The seven parameters line up with the seven listed columns, starting with system_id.
            var query = "INSERT INTO ArmDisarmOtherCodes(system_id, key_switch_event, key_switch_restore, auto_arm_disarm_event, auto_arm_disarm_restore, quick_arm_event, auto_arm_fail_event)" +
                        "VALUES(      @SystemId,      @KeySwitchEvent,      @KeySwitchRestore,      @AutoArmDisarmEvent,      @AutoArmDisarmRestore,      @QuickArmEvent,     @AutoArmFailEvent);";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);
                tableCmd.Parameters.AddWithValue("@KeySwitchEvent", armDisarmOtherCodes.KeySwitchEvent);
                tableCmd.Parameters.AddWithValue("@KeySwitchRestore", armDisarmOtherCodes.KeySwitchRestore);
                tableCmd.Parameters.AddWithValue("@AutoArmDisarmEvent", armDisarmOtherCodes.AutoArmDisarmEvent);
                tableCmd.Parameters.AddWithValue("@AutoArmDisarmRestore", armDisarmOtherCodes.AutoArmDisarmRestore);
                tableCmd.Parameters.AddWithValue("@QuickArmEvent", armDisarmOtherCodes.QuickArmEvent);
                tableCmd.Parameters.AddWithValue("@AutoArmFailEvent", armDisarmOtherCodes.AutoArmFailEvent);
                tableCmd.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Replaces all six code columns of the system's ArmDisarmOtherCodes row.
        /// </summary>
        public bool ArmDisarmOtherCodesUpdate(int systemId, ArmDisarmOtherCodes armDisarmOtherCodes)
        {
            // Like AlarmCodesUpdate, this only affects an existing row and never inserts one.
            var updateCmd = "UPDATE ArmDisarmOtherCodes SET" +
                "     key_switch_event = @KeySwitchEvent," +
                "     key_switch_restore = @KeySwitchRestore," +
                "     auto_arm_disarm_event = @AutoArmDisarmEvent," +
                "     auto_arm_disarm_restore = @AutoArmDisarmRestore," +
                "     quick_arm_event = @QuickArmEvent," +
                "     auto_arm_fail_event = @AutoArmFailEvent " +
                "WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(updateCmd, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }

                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                tableCmd.Parameters.AddWithValue("@KeySwitchEvent", armDisarmOtherCodes.KeySwitchEvent);
                tableCmd.Parameters.AddWithValue("@KeySwitchRestore", armDisarmOtherCodes.KeySwitchRestore);
                tableCmd.Parameters.AddWithValue("@AutoArmDisarmEvent", armDisarmOtherCodes.AutoArmDisarmEvent);
                tableCmd.Parameters.AddWithValue("@AutoArmDisarmRestore", armDisarmOtherCodes.AutoArmDisarmRestore);
                tableCmd.Parameters.AddWithValue("@QuickArmEvent", armDisarmOtherCodes.QuickArmEvent);
                tableCmd.Parameters.AddWithValue("@AutoArmFailEvent", armDisarmOtherCodes.AutoArmFailEvent);

                // Any SQLite error is thrown from here and the method does not return true.
                tableCmd.ExecuteNonQuery();
            }

            // Returns true whenever the statement completes, whether or not a row matched.
            return true;
        }

        /// <summary>
        /// Returns the system's user code rows as a list ordered by num; an empty list means the
        /// system has none.
        /// </summary>
        public IList<ArmDisarmUsersCodes> ArmDisarmUsersCodes(int systemId)
        {
            // ORDER BY num gives the caller a stable order independent of insertion order.
            var query = "SELECT * FROM ArmDisarmUsersCodes WHERE system_id = @SystemId ORDER BY num;";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                var reader = tableCmd.ExecuteReader();

                // Unlike the single-row readers, this never inserts anything when no rows are
                // found.
                IList<ArmDisarmUsersCodes> returnValue = new List<ArmDisarmUsersCodes>();

                while (reader.Read())
                {
                    // byte.Parse throws if num holds a value outside 0 to 255 or any non-numeric
                    // text; arm_night_code goes through ParseQuery with the column name, a literal
                    // string and the reader.
                    var item = new ArmDisarmUsersCodes()
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        ArmCode = reader["arm_code"].ToString(),
                        DisarmCode = reader["disarm_code"].ToString(),
                        ArmNightCode = ParseQuery("arm_night_code", "???", reader),
                    };

                    returnValue.Add(item);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Replaces the system's whole set of user codes with the given list: all existing rows are
        /// deleted, then each list item is inserted.
        /// </summary>
        public bool ArmDisarmUsersCodesUpdate(int systemId, IList<ArmDisarmUsersCodes> armDisarmUsersCodes)
        {
            // Deleting first means any num missing from the new list disappears from the table;
            // passing an empty list leaves the system with no user codes.
            var deleteCmd = "DELETE FROM ArmDisarmUsersCodes WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(deleteCmd, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }

                // Only rows of this system are removed; other systems' rows stay untouched.
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                tableCmd.ExecuteNonQuery();
            }

            // Each item becomes one INSERT with its own command, in list order; with a Transaction
            // set, the delete and all inserts join it and can be rolled back as one.
            foreach (var armDisarmUsersCode in armDisarmUsersCodes)
            {
                // The SQL text is rebuilt on every pass but stays the same; only the bound values
                // change.
                var insertCmd = "INSERT INTO ArmDisarmUsersCodes(system_id, num, arm_code, disarm_code, arm_night_code) " +
                    "VALUES (@SystemId, @Num, @ArmCode, @DisarmCode, @ArmNightCode);";
                using (var tableCmd = new SqliteCommand(insertCmd, Connection))
                {
                    if (Transaction != null)
                    {
                        tableCmd.Transaction = Transaction;
                    }

                    tableCmd.Parameters.AddWithValue("@SystemId", systemId);
                    tableCmd.Parameters.AddWithValue("@Num", armDisarmUsersCode.Num);
                    tableCmd.Parameters.AddWithValue("@ArmCode", armDisarmUsersCode.ArmCode);
                    tableCmd.Parameters.AddWithValue("@DisarmCode", armDisarmUsersCode.DisarmCode);
                    tableCmd.Parameters.AddWithValue("@ArmNightCode", armDisarmUsersCode.ArmNightCode);

                    tableCmd.ExecuteNonQuery();
                }
            }

            // Returns true after the delete and every insert have run without throwing.
            return true;
        }

        /// <summary>
        /// Returns the system's keypad code rows ordered by num, with no row creation when none
        /// exist.
        /// </summary>
        public IList<KeypadsCodes> KeypadsCodes(int systemId)
        {
            var query = "SELECT * FROM KeypadsCodes WHERE system_id = @SystemId ORDER BY num;";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                var reader = tableCmd.ExecuteReader();

                IList<KeypadsCodes> returnValue = new List<KeypadsCodes>();

                while (reader.Read())
                {

                    // num is parsed as a byte and throws on values that do not fit; the four block
                    // and communication problem columns go through ParseQuery while the tamper
                    // columns use ToString.
                    var item = new KeypadsCodes()
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        TamperEvent = reader["tamper_event"].ToString(),
                        TamperRestore = reader["tamper_restore"].ToString(),
                        BlockEvent = ParseQuery("block_event", "???", reader),
                        BlockRestore = ParseQuery("block_restore", "???", reader),
                        CommunicationProblemEvent = ParseQuery("communication_problem_event", "???", reader),
                        CommunicationProblemRestore = ParseQuery("communication_problem_restore", "???", reader),
                    };

                    returnValue.Add(item);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Replaces the system's keypad codes with the given list by deleting every existing row
        /// and inserting each item.
        /// </summary>
        public bool KeypadsCodesUpdate(int systemId, IList<KeypadsCodes> keypadsCodes)
        {
            // An empty keypadsCodes list results in all keypad rows for the system being removed.
            var deleteCmd = "DELETE FROM KeypadsCodes WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(deleteCmd, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }

                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                tableCmd.ExecuteNonQuery();
            }

            // One INSERT per keypad, all on the shared Transaction when present.
            foreach (var keypadCode in keypadsCodes)
            {
                var insertCmd = "INSERT INTO KeypadsCodes(system_id, num, tamper_event, tamper_restore, block_event, block_restore, communication_problem_event, communication_problem_restore) " +
                    "VALUES (@SystemId, @Num, @TamperEvent, @TamperRestore,@BlockEvent, @BlockRestore, @CommunicationProblemEvent, @CommunicationProblemRestore);";
                using (var tableCmd = new SqliteCommand(insertCmd, Connection))
                {
                    if (Transaction != null)
                    {
                        tableCmd.Transaction = Transaction;
                    }

                    tableCmd.Parameters.AddWithValue("@SystemId", systemId);
                    tableCmd.Parameters.AddWithValue("@Num", keypadCode.Num);
                    tableCmd.Parameters.AddWithValue("@TamperEvent", keypadCode.TamperEvent);
                    tableCmd.Parameters.AddWithValue("@TamperRestore", keypadCode.TamperRestore);
                    tableCmd.Parameters.AddWithValue("@BlockEvent", keypadCode.BlockEvent);
                    tableCmd.Parameters.AddWithValue("@BlockRestore", keypadCode.BlockRestore);
                    tableCmd.Parameters.AddWithValue("@CommunicationProblemEvent", keypadCode.CommunicationProblemEvent);
                    tableCmd.Parameters.AddWithValue("@CommunicationProblemRestore", keypadCode.CommunicationProblemRestore);

                    tableCmd.ExecuteNonQuery();
                }
            }

            // Returns true once the delete and every insert completed.
            return true;
        }

        /// <summary>
        /// Returns the system's zone code rows ordered by num, with an empty list when the system
        /// has none.
        /// </summary>
        public IList<ZonesCodes> ZonesCodes(int systemId)
        {
            var query = "SELECT * FROM ZonesCodes WHERE system_id = @SystemId ORDER BY num;";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                var reader = tableCmd.ExecuteReader();

                IList<ZonesCodes> returnValue = new List<ZonesCodes>();

                while (reader.Read())
                {

                    // The model's FaultEvent and FaultRestore are read from the trouble_event and
                    // trouble_restore columns, and ZonesCodesUpdate writes them back to those same
                    // columns; the low battery and no activity columns go through ParseQuery with
                    // the column name, a literal string and the reader.
                    var item = new ZonesCodes()
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        AlarmEvent = reader["alarm_event"].ToString(),
                        AlarmRestore = reader["alarm_restore"].ToString(),
                        FaultEvent = reader["trouble_event"].ToString(),
                        FaultRestore = reader["trouble_restore"].ToString(),
                        BypassEvent = reader["bypass_event"].ToString(),
                        BypassRestore = reader["bypass_restore"].ToString(),
                        TamperEvent = reader["tamper_event"].ToString(),
                        TamperRestore = reader["tamper_restore"].ToString(),
                        LowBatteryEvent = ParseQuery("low_battery_event", "???", reader),
                        LowBatteryRestore = ParseQuery("low_battery_restore", "???", reader),
                        NoActivityEvent = ParseQuery("no_activity_event", "391", reader),
                        NoActivityRestore = ParseQuery("no_activity_restore", "391", reader),
                    };

                    returnValue.Add(item);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Replaces the system's zone codes: every existing zone row is deleted, then each item in
        /// zonesCodes is inserted.
        /// </summary>
        public bool ZonesCodesUpdate(int systemId, IList<ZonesCodes> zonesCodes)
        {
            var deleteCmd = "DELETE FROM ZonesCodes WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(deleteCmd, Connection))
            {
                if (Transaction != null)
                {
                    tableCmd.Transaction = Transaction;
                }

                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                tableCmd.ExecuteNonQuery();
            }

            foreach (var zoneCode in zonesCodes)
            {
                // Fourteen columns and fourteen parameters, in the same order, beginning with
                // system_id and num.
                var insertCmd = "INSERT INTO ZonesCodes(system_id, num, alarm_event, alarm_restore, trouble_event, trouble_restore, bypass_event, bypass_restore, tamper_event, tamper_restore, low_battery_event, low_battery_restore, no_activity_event, no_activity_restore) " +
                    "VALUES (@SystemId, @Num, @AlarmEvent, @AlarmRestore, @TroubleEvent, @TroubleRestore, @BypassEvent, @BypassRestore, @TamperEvent, @TamperRestore, @LowBatteryEvent, @LowBatteryRestore, @NoActivityEvent, @NoActivityRestore);";
                using (var tableCmd = new SqliteCommand(insertCmd, Connection))
                {
                    if (Transaction != null)
                    {
                        tableCmd.Transaction = Transaction;
                    }

                    tableCmd.Parameters.AddWithValue("@SystemId", systemId);
                    tableCmd.Parameters.AddWithValue("@Num", zoneCode.Num);
                    tableCmd.Parameters.AddWithValue("@AlarmEvent", zoneCode.AlarmEvent);
                    tableCmd.Parameters.AddWithValue("@AlarmRestore", zoneCode.AlarmRestore);
                    // FaultEvent and FaultRestore are bound to the @TroubleEvent and
                    // @TroubleRestore parameters, which fill the trouble_* columns.
                    tableCmd.Parameters.AddWithValue("@TroubleEvent", zoneCode.FaultEvent);
                    tableCmd.Parameters.AddWithValue("@TroubleRestore", zoneCode.FaultRestore);
                    tableCmd.Parameters.AddWithValue("@BypassEvent", zoneCode.BypassEvent);
                    tableCmd.Parameters.AddWithValue("@BypassRestore", zoneCode.BypassRestore);
                    tableCmd.Parameters.AddWithValue("@TamperEvent", zoneCode.TamperEvent);
                    tableCmd.Parameters.AddWithValue("@TamperRestore", zoneCode.TamperRestore);
                    tableCmd.Parameters.AddWithValue("@LowBatteryEvent", zoneCode.LowBatteryEvent);
                    tableCmd.Parameters.AddWithValue("@LowBatteryRestore", zoneCode.LowBatteryRestore);
                    tableCmd.Parameters.AddWithValue("@NoActivityEvent", zoneCode.NoActivityEvent);
                    tableCmd.Parameters.AddWithValue("@NoActivityRestore", zoneCode.NoActivityRestore);

                    tableCmd.ExecuteNonQuery();
                }
            }

            // Returns true after all statements completed; an exception from any insert stops the
            // loop and skips the rest.
            return true;
        }

        /// <summary>
        /// Read-or-create for the MainWarnings row: returns the stored values, or passes the system
        /// id and a new object to MainWarningsInsert when no row exists.
        /// </summary>
        public MainWarnings MainWarnings(int systemId)
        {
            var query = "SELECT * FROM MainWarnings WHERE system_id = @SystemId;";
            using (var tableCmd = new SqliteCommand(query, Connection))
            {
                tableCmd.Transaction = Transaction;
                tableCmd.Parameters.AddWithValue("@SystemId", systemId);

                var reader = tableCmd.ExecuteReader();

                // Kept as the returned value when no row is found, after it has been handed to
                // MainWarningsInsert.
                var returnValue = new MainWarnings();

                if (reader.Read())
                {
                    // All twenty-one warning columns are copied with ToString, so a NULL column
                    // yields an empty string.
                    returnValue = new MainWarnings()
                    {
                        LowBatteryEvent = reader["low_battery_event"].ToString(),
                        LowBatteryRestore = reader["low_battery_restore"].ToString(),
                        ACLossEvent = reader["ac_loss_event"].ToString(),
                        ACLossRestore = reader["ac_loss_restore"].ToString(),
                        FalseCodeEvent = reader["false_code_event"].ToString(),
                        FalseCodeRestore = reader["false_code_restore"].ToString(),
                        RelayProblemEvent = reader["relay_problem_event"].ToString(),
                        RelayProblemRestore = reader["relay_problem_restore"].ToString(),
                        PeriodicTestEvent = reader["periodic_test_event"].ToString(),
                        EnterServiceModeEvent = reader["enter_service_mode_event"].ToString(),
                        EnterServiceModeRestore = reader["enter_service_mode_restore"].ToString(),
                        DCMissingEvent = reader["dc_missing_event"].ToString(),
                        DCMissingRestore = reader["dc_missing_restore"].ToString(),
                        AUXProblemEvent = reader["aux_problem_event"].ToString(),
                        AUXProblemRestore = reader["aux_problem_restore"].ToString(),
                        AUX2ProblemEvent = reader["aux2_problem_event"].ToString(),
                        AUX2ProblemRestore = reader["aux2_problem_restore"].ToString(),
                        ATSProblemEvent = reader["ats_problem_event"].ToString(),
                        ATSProblemRestore = reader["ats_problem_restore"].ToString(),
                        ProgrammingStartedEvent = reader["programming_started_event"].ToString(),
                        ProgrammingEndedEvent = reader["programming_ended_event"].ToString(),
                    };
                }
                else
                {
                    // Creates the system's MainWarnings row from the fresh object on first read,
                    // so later reads find a row.
                    MainWarningsInsert(systemId, returnValue);
                }

                // Returns either the loaded row's values or the same new object that was handed to
                // the insert.
                return returnValue;
            }
        }
    }
}
