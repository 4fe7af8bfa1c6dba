/*
 * Stores and loads per-system alarm configuration in SQLite: keypads and their settings, outputs,
 * lines, partitions, and the list of systems itself. Each collection writer replaces a system's
 * rows wholesale. It deletes every row carrying that system_id, then inserts one row per item, so
 * the list passed in becomes the complete stored set. Readers select by system_id ordered by num
 * and map each column back onto the model, turning stored integers into bools, numbers and enum
 * values. Every command runs on the class's shared Connection and joins its Transaction when one
 * is set, which lets a caller group several writers into one commit or rollback.
 */
using System;
using System.Collections.Generic;
using AlarmConfiguration.Data;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using Microsoft.Data.Sqlite;

namespace AlarmConfiguration.Database
{
    public partial class DatabaseConnection
    {
        //  KeyPads
        public bool KeyPadsUpdate(int systemId, IList<KeyPad> keyPads)
        {
            // Replaces all keypad rows of systemId with the given list. The delete runs first and
            // clears every existing row, so an empty list leaves the system with no keypads, and a
            // keypad dropped from the list disappears from the table. Nothing here catches
            // exceptions, so a failing command propagates to the caller.
            using (SqliteCommand deleteCommand = new SqliteCommand(
                "DELETE FROM KeyPads WHERE system_id = @SystemId;", Connection))
            {
                // Joining Transaction ties this delete to the inserts below. A caller that rolls
                // back after a failed insert therefore gets the old rows back instead of a
                // half-replaced set.
                if (Transaction != null)
                {
                    deleteCommand.Transaction = Transaction;
                }
                deleteCommand.Parameters.AddWithValue("@SystemId", systemId);
                deleteCommand.ExecuteNonQuery();
            }

            // Each keypad gets its own command and parameter set, disposed right after its single
            // ExecuteNonQuery; rows are inserted in list order.
            foreach (KeyPad keyPad in keyPads)
            {
                // The column list and the VALUES list must stay in the same order and count.
                // Adding a column means adding both a name here and a matching @parameter below.
                using (SqliteCommand insertCommand = new SqliteCommand(
                    "INSERT INTO KeyPads(" +
                    "system_id, " +
                    "name, " +
                    "num, " +
                    "partitions, " +
                    "partition_1_exit_time, " +
                    "partition_2_exit_time, " +
                    "partition_3_exit_time, " +
                    "partition_4_exit_time, " +
                    "partition_5_exit_time, " +
                    "partition_6_exit_time, " +
                    "partition_7_exit_time, " +
                    "partition_8_exit_time, " +
                    "buzzer_as_bell, " +
                    "gong_enabled" +
                    ") VALUES " +
                    "(" +
                    "@SystemId, " +
                    "@Name, " +
                    "@Num, " +
                    "@Partitions, " +
                    "@Partition1ExitTime, " +
                    "@Partition2ExitTime, " +
                    "@Partition3ExitTime, " +
                    "@Partition4ExitTime, " +
                    "@Partition5ExitTime, " +
                    "@Partition6ExitTime, " +
                    "@Partition7ExitTime, " +
                    "@Partition8ExitTime, " +
                    "@BuzzerAsBell, " +
                    "@GongEnabled" +
                    ");", Connection))
                {
                    if (Transaction != null)
                    {
                        insertCommand.Transaction = Transaction;
                    }

                    insertCommand.Parameters.AddWithValue("@SystemId", systemId);
                    insertCommand.Parameters.AddWithValue("@Name", keyPad.Name);
                    insertCommand.Parameters.AddWithValue("@Num", keyPad.Num);
                    // The partition value is stored as a ushort. The eight exit times are stored
                    // as bytes, one column per partition 1 to 8.
                    insertCommand.Parameters.AddWithValue("@Partitions", (ushort)keyPad.PartitionO);
                    insertCommand.Parameters.AddWithValue("@Partition1ExitTime", (byte)keyPad.ExitTimePartition1O);
                    insertCommand.Parameters.AddWithValue("@Partition2ExitTime", (byte)keyPad.ExitTimePartition2O);
                    insertCommand.Parameters.AddWithValue("@Partition3ExitTime", (byte)keyPad.ExitTimePartition3O);
                    insertCommand.Parameters.AddWithValue("@Partition4ExitTime", (byte)keyPad.ExitTimePartition4O);
                    insertCommand.Parameters.AddWithValue("@Partition5ExitTime", (byte)keyPad.ExitTimePartition5O);
                    insertCommand.Parameters.AddWithValue("@Partition6ExitTime", (byte)keyPad.ExitTimePartition6O);
                    insertCommand.Parameters.AddWithValue("@Partition7ExitTime", (byte)keyPad.ExitTimePartition7O);
                    insertCommand.Parameters.AddWithValue("@Partition8ExitTime", (byte)keyPad.ExitTimePartition8O);
                    // Bools are flattened to the integers 1 and 0, the form the readers in this
                    // class compare against when turning them back.
                    insertCommand.Parameters.AddWithValue("@BuzzerAsBell", keyPad.BuzzerAsBell ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@GongEnabled", keyPad.GongEnabled ? 1 : 0);
                    insertCommand.ExecuteNonQuery();
                }
            }

            // Returns true on every path that finishes; a failure surfaces only as an exception
            // from ExecuteNonQuery.
            return true;
        }

        /// <summary>
        /// Reads the keypad settings for one system in ascending num order. Zero rows give an empty
        /// list.
        /// </summary>
        public IList<KeyPadOptions> KeyPadOptions(int systemId)
        {
            using (SqliteCommand command = new SqliteCommand(
                "SELECT * FROM KeyPadSettings WHERE system_id = @SystemId ORDER BY num;", Connection))
            {
                // Transaction is assigned even when it is null, which leaves the query outside any
                // transaction. When it is set, the read runs on the same connection and so sees
                // the caller's not-yet-committed writes.
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                SqliteDataReader reader = command.ExecuteReader();
                IList<KeyPadOptions> keyPadOptionsList = new List<KeyPadOptions>();
                while (reader.Read())
                {
                    // Every column is read through ToString and parsed, so a NULL value becomes an
                    // empty string and makes Parse throw FormatException. Flags count as true for
                    // any nonzero number, so 1 and 2 both give true. byte.Parse throws
                    // OverflowException above 255, while backlight_time accepts 0 to 65535.
                    KeyPadOptions options = new KeyPadOptions
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        FireButtonActive = int.Parse(reader["fire_button_active"].ToString()) != 0,
                        PanicButtonActive = int.Parse(reader["panic_button_active"].ToString()) != 0,
                        MedicalButtonActive = int.Parse(reader["medical_button_active"].ToString()) != 0,
                        ShowEntryTime = int.Parse(reader["show_entry_time"].ToString()) != 0,
                        ShowExitTime = int.Parse(reader["show_exit_time"].ToString()) != 0,
                        ShowPartitionState = int.Parse(reader["show_partition_state"].ToString()) != 0,
                        LCDBlanking = int.Parse(reader["lcd_blanking"].ToString()) != 0,
                        LEDBlanking = int.Parse(reader["led_blanking"].ToString()) != 0,
                        AC_LEDBlinking = int.Parse(reader["ac_led_blinking"].ToString()) != 0,
                        BuzzerFaultDisable = int.Parse(reader["buzzer_fault_disable"].ToString()) != 0,
                        DisableDuringSupervision = int.Parse(reader["disable_during_supervision"].ToString()) != 0,
                        Brightness = byte.Parse(reader["brightness"].ToString()),
                        Buzzer = byte.Parse(reader["buzzer"].ToString()),
                        BacklightTime = ushort.Parse(reader["backlight_time"].ToString()),
                    };

                    // Columns F1 to F6 map onto Functions slots 0 to 5. Each stored byte is cast
                    // straight to FunctionKeys, with no check that it names a defined member. The
                    // options object must already hold a Functions array of at least six slots, or
                    // these assignments throw.
                    options.Functions[0] = (KeyPadOptions.FunctionKeys)byte.Parse(reader["F1"].ToString());
                    options.Functions[1] = (KeyPadOptions.FunctionKeys)byte.Parse(reader["F2"].ToString());
                    options.Functions[2] = (KeyPadOptions.FunctionKeys)byte.Parse(reader["F3"].ToString());
                    options.Functions[3] = (KeyPadOptions.FunctionKeys)byte.Parse(reader["F4"].ToString());
                    options.Functions[4] = (KeyPadOptions.FunctionKeys)byte.Parse(reader["F5"].ToString());
                    options.Functions[5] = (KeyPadOptions.FunctionKeys)byte.Parse(reader["F6"].ToString());

                    // The object is added only after all six function keys are filled, so a parse
                    // failure on any column aborts the whole read rather than returning a partial
                    // entry.
                    keyPadOptionsList.Add(options);
                }

                return keyPadOptionsList;
            }
        }

        public bool KeyPadsOptionsUpdate(int systemId, IList<KeyPadOptions> keyPadOptions)
        {
            // Applies the same replace-all pattern as KeyPadsUpdate, against KeyPadSettings. Every
            // row of the system is deleted, then one row is inserted per options object.
            using (SqliteCommand deleteCommand = new SqliteCommand(
                "DELETE FROM KeyPadSettings WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    deleteCommand.Transaction = Transaction;
                }
                deleteCommand.Parameters.AddWithValue("@SystemId", systemId);
                deleteCommand.ExecuteNonQuery();
            }

            // An empty list still runs the delete above, clearing all keypad settings of the
            // system.
            foreach (KeyPadOptions options in keyPadOptions)
            {
                using (SqliteCommand insertCommand = new SqliteCommand(
                    "INSERT INTO KeyPadSettings(" +
                    "system_id, " +
                    "num, " +
                    "fire_button_active, " +
                    "panic_button_active, " +
                    "medical_button_active, " +
                    "show_entry_time, " +
                    "show_exit_time, " +
                    "show_partition_state, " +
                    "lcd_blanking, " +
                    "led_blanking, " +
                    "ac_led_blinking, " +
                    "buzzer_fault_disable, " +
                    "disable_during_supervision, " +
                    "brightness, " +
                    "buzzer, " +
                    "backlight_time, " +
                    "F1, " +
                    "F2, " +
                    "F3, " +
                    "F4, " +
                    "F5, " +
                    "F6" +
                    ") VALUES " +
                    "(" +
                    "@SystemId, " +
                    "@Num, " +
                    "@FireButtonActive, " +
                    "@PanicButtonActive, " +
                    "@MedicalButtonActive, " +
                    "@ShowEntryTime, " +
                    "@ShowExitTime, " +
                    "@ShowPartitionState, " +
                    "@LCDBlanking, " +
                    "@LEDBlanking, " +
                    "@AC_LEDBlinking, " +
                    "@BuzzerFaultDisable, " +
                    "@DisableDuringSupervision, " +
                    "@Brightness, " +
                    "@Buzzer, " +
                    "@BacklightTime, " +
                    "@F1, " +
                    "@F2, " +
                    "@F3, " +
                    "@F4, " +
                    "@F5, " +
                    "@F6);", Connection))
                {
                    if (Transaction != null)
                    {
                        insertCommand.Transaction = Transaction;
                    }

                    insertCommand.Parameters.AddWithValue("@SystemId", systemId);
                    // num, brightness, buzzer and backlight time pass through with their own
                    // numeric types. Each button and display flag is flattened to 1 or 0, and
                    // KeyPadOptions reads those back as true for any nonzero value.
                    insertCommand.Parameters.AddWithValue("@Num", options.Num);
                    insertCommand.Parameters.AddWithValue("@FireButtonActive", options.FireButtonActive ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@PanicButtonActive", options.PanicButtonActive ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@MedicalButtonActive", options.MedicalButtonActive ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@ShowEntryTime", options.ShowEntryTime ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@ShowExitTime", options.ShowExitTime ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@ShowPartitionState", options.ShowPartitionState ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@LCDBlanking", options.LCDBlanking ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@LEDBlanking", options.LEDBlanking ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@AC_LEDBlinking", options.AC_LEDBlinking ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@BuzzerFaultDisable", options.BuzzerFaultDisable ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@DisableDuringSupervision",
                        options.DisableDuringSupervision ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@Brightness", options.Brightness);
                    insertCommand.Parameters.AddWithValue("@Buzzer", options.Buzzer);
                    insertCommand.Parameters.AddWithValue("@BacklightTime", options.BacklightTime);
                    // Functions[0] to Functions[5] fill F1 to F6, the reverse of the mapping in
                    // KeyPadOptions. Microsoft.Data.Sqlite binds an enum by its underlying number,
                    // which is the form byte.Parse expects when reading it back.
                    insertCommand.Parameters.AddWithValue("@F1", options.Functions[0]);
                    insertCommand.Parameters.AddWithValue("@F2", options.Functions[1]);
                    insertCommand.Parameters.AddWithValue("@F3", options.Functions[2]);
                    insertCommand.Parameters.AddWithValue("@F4", options.Functions[3]);
                    insertCommand.Parameters.AddWithValue("@F5", options.Functions[4]);
                    insertCommand.Parameters.AddWithValue("@F6", options.Functions[5]);
                    insertCommand.ExecuteNonQuery();
                }
            }

            // Returns true on every completed path; errors arrive as exceptions.
            return true;
        }

        //  Outputs
        public IList<Output> Outputs(int systemId)
        {
            // Reads the outputs for one system ordered by num.
            using (SqliteCommand command = new SqliteCommand(
                "SELECT * FROM Outputs WHERE system_id = @SystemId ORDER BY num;", Connection))
            {
                // As in the other readers, a null Transaction simply leaves the command outside
                // any transaction.
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                SqliteDataReader reader = command.ExecuteReader();
                IList<Output> outputs = new List<Output>();
                while (reader.Read())
                {
                    // type, action and the three action columns are parsed as int, narrowed to
                    // byte, then cast to their enum. For example, a stored 3 becomes (ActionType)3
                    // whether or not such a member exists. partitions, partition_num and line_num
                    // are read through ParseQuery, called with the column name, a second argument
                    // of 0, 1 and 1 respectively, and the reader. The partitions result is
                    // narrowed to ushort before it becomes Output.Partition.
                    Output output = new Output
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        Name = reader["name"].ToString(),
                        SerialNumber = reader["serial_number"].ToString(),
                        OutO = (Output.OutputType) (byte)int.Parse(reader["type"].ToString()),
                        ActionO = (Output.ActionType) (byte)int.Parse(reader["action"].ToString()),
                        PartitionActionO =
                            (Output.PartitionAction) (byte)int.Parse(reader["partition_action"].ToString()),
                        LineActionO = (Output.LineAction) (byte) int.Parse(reader["line_action"].ToString()),
                        SystemActionO = (Output.SystemAction) (byte) int.Parse(reader["system_action"].ToString()),
                        PulseTime = ushort.Parse(reader["pulse_time"].ToString()),
                        PartitionO = (Output.Partition)(ushort)ParseQuery("partitions", 0, reader),
                        PartitionNum = (byte)ParseQuery("partition_num", 1, reader),
                        LineNum = (byte)ParseQuery("line_num", 1, reader)
                    };
                    // Outputs are appended in the num order the query returns them, so index i of
                    // the result is not necessarily num i.
                    outputs.Add(output);
                }

                // Zero matching rows give an empty list rather than null.
                return outputs;
            }
        }

        public bool OutputsUpdate(int systemId, IList<Output> outputs)
        {
            // Replaces all output rows of systemId. The delete runs before any insert, so an empty
            // list removes every output of the system.
            using (SqliteCommand deleteCommand = new SqliteCommand(
                "DELETE FROM Outputs WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    deleteCommand.Transaction = Transaction;
                }
                deleteCommand.Parameters.AddWithValue("@SystemId", systemId);
                deleteCommand.ExecuteNonQuery();
            }

            foreach (Output output in outputs)
            {
                using (SqliteCommand insertCommand = new SqliteCommand(
                    "INSERT INTO Outputs(" +
                    "system_id, " +
                    "name, " +
                    "serial_number," +
                    "num, " +
                    "type, " +
                    "action, " +
                    "partition_action, " +
                    "line_action, " +
                    "system_action, " +
                    "pulse_time, " +
                    "partitions, " +
                    "line_num, " +
                    "partition_num" +
                    ") VALUES " +
                    "(" +
                    "@SystemId, " +
                    "@Name, " +
                    "@SerialNumber," +
                    "@Num, " +
                    "@Type, " +
                    "@Action, " +
                    "@PartitionAction, " +
                    "@LineAction, " +
                    "@SystemAction, " +
                    "@PulseTime, " +
                    "@Partitions, " +
                    "@LineNum, " +
                    "@PartitionNum);", Connection))
                {
                    if (Transaction != null)
                    {
                        insertCommand.Transaction = Transaction;
                    }

                    insertCommand.Parameters.AddWithValue("@SystemId", systemId);
                    insertCommand.Parameters.AddWithValue("@Name", output.Name);
                    insertCommand.Parameters.AddWithValue("@SerialNumber", output.SerialNumber);
                    insertCommand.Parameters.AddWithValue("@Num", output.Num);
                    // Each enum is written as its byte value, matching the byte narrowing that
                    // Outputs applies when reading it back.
                    insertCommand.Parameters.AddWithValue("@Type", (byte)output.OutO);
                    insertCommand.Parameters.AddWithValue("@Action", (byte)output.ActionO);
                    insertCommand.Parameters.AddWithValue("@PartitionAction", (byte)output.PartitionActionO);
                    insertCommand.Parameters.AddWithValue("@LineAction", (byte)output.LineActionO);
                    insertCommand.Parameters.AddWithValue("@SystemAction", (byte)output.SystemActionO);
                    insertCommand.Parameters.AddWithValue("@PulseTime", output.PulseTime);
                    // The partition value goes in as an int; Outputs narrows it to ushort when
                    // reading.
                    insertCommand.Parameters.AddWithValue("@Partitions", (int)output.PartitionO);
                    insertCommand.Parameters.AddWithValue("@LineNum", output.LineNum);
                    insertCommand.Parameters.AddWithValue("@PartitionNum", output.PartitionNum);
                    insertCommand.ExecuteNonQuery();
                }
            }

            // Returns true on every completed path; errors arrive as exceptions.
            return true;
        }

        //  Lines
        public IList<Line> Lines(int systemId)
        {
            using (SqliteCommand command = new SqliteCommand(
                "SELECT * FROM Lines WHERE system_id = @SystemId ORDER BY num;", Connection))
            {
                // A null Transaction leaves the query outside any transaction; a set one lets it
                // see the caller's pending writes.
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                SqliteDataReader reader = command.ExecuteReader();
                IList<Line> lines = new List<Line>();
                while (reader.Read())
                {
                    // error_trigger_time holds a total number of seconds, split here into whole
                    // days plus an hour and minute of day. For 93780 seconds: days = 1, the
                    // remainder is 7380, hours = 2, minutes = (7380 - 7200) / 60 = 3. Any seconds
                    // below a full minute are dropped.
                    int seconds = ParseQuery("error_trigger_time", 0, reader);
                    int days = seconds / 60 / 60 / 24;
                    seconds = seconds - days * 60 * 60 * 24;
                    int hours = seconds / 60 / 60;
                    int minutes = (seconds - hours * 60 * 60) / 60;
                    
                    // Flags here are true only for exactly 1, so unlike keypad settings a stored 2
                    // reads as false. Enum columns are parsed as int and narrowed to byte, or to
                    // ushort for partitions, before the cast. ErrorTriggerTime is
                    // DateTime.MinValue plus the hours and minutes, so only its time of day
                    // carries meaning, while whole days sit separately in ErrorTriggerDays.
                    // Because hours stays below 24 once days are taken out, the TimeSpan never
                    // spills into a second day.
                    Line line = new Line
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        Name = reader["name"].ToString(),
                        SerialNumber = reader["serial_number"].ToString(),
                        PartitionO =
                            (Line.Partition) (ushort)int.Parse(reader["partitions"].ToString()),
                        TypeO =
                            (Line.LineType) (byte)int.Parse(reader["line_type"].ToString()),
                        SoundO = (Line.SoundType) (byte)int.Parse(reader["sound_type"].ToString()),
                        ConnectionTypeO = (Line.LineConnectionType)
                            (byte)int.Parse(reader["line_connection_type"].ToString()),
                        ReactionTimeTypeO = (Line.ReacationTime) (byte)int.Parse(reader["reaction_time"].ToString()),
                        BlockEnabled = int.Parse(reader["block_enabled"].ToString()) == 1,
                        Gong = int.Parse(reader["gong"].ToString()) == 1,
                        DoubleFireVerification = int.Parse(reader["double_fire_verification"].ToString()) == 1,
                        TransmissionDelay = ushort.Parse(reader["transmission_delay"].ToString()),
                        AlarmDelay = ushort.Parse(reader["alarm_delay"].ToString()),
                        VerificationO = (Line.VerificationType)(byte)ParseQuery("verification_num", 0, reader),
                        TriggerNum = ushort.Parse(reader["trigger_num"].ToString()),
                        TriggerTimeNum = ushort.Parse(reader["trigger_num_time"].ToString()),
                        AllowArmNotReady = int.Parse(reader["allow_arm_not_ready"].ToString()) == 1,
                        NightLine = ParseQuery("night", 0, reader) == 1,
                        ErrorTriggerEnabled = ParseQuery("error_trigger_enabled", 0, reader) == 1,
                        ErrorTriggerDays = days,
                        ErrorTriggerTime = DateTime.MinValue.Add(new TimeSpan(hours, minutes, 0))
                    };

                    // The bell and transmission counters are set after the initializer;
                    // ushort.Parse throws on negative values or values above 65535.
                    line.BellCounter = ushort.Parse(reader["bell_counter"].ToString());
                    line.TransmissionCounter = ushort.Parse(reader["transmission_counter"].ToString());

                    // radio_24_zone goes through ParseQuery with 0 as its second argument and
                    // counts as true only when the result is 1.
                    line.Radio24Zone = ParseQuery("radio_24_zone", 0, reader) == 1;
                    // radio_sensitivity uses byte.Parse directly, so a stored value above 255
                    // throws instead of being narrowed like the int-parsed enum columns above.
                    line.RadioSensitivityTypeO =
                        (Line.RadioSensitivity) byte.Parse(reader["radio_sensitivity"].ToString());

                    // Each line is added only after every column has parsed, so one bad row aborts
                    // the whole read with an exception.
                    lines.Add(line);
                }

                return lines;
            }
        }

        public bool LinesUpdate(int systemId, IList<Line> lines)
        {
            // Replaces all line rows of systemId. The delete clears every existing row first, and
            // each line in the list then gets a fresh insert.
            using (SqliteCommand deleteCommand = new SqliteCommand(
                "DELETE FROM Lines WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    deleteCommand.Transaction = Transaction;
                }
                deleteCommand.Parameters.AddWithValue("@SystemId", systemId);
                deleteCommand.ExecuteNonQuery();
            }

            foreach (Line line in lines)
            {
                // Twenty-five columns and twenty-five parameters must stay aligned by position;
                // the column and parameter names differ in places, for example verification_num is
                // bound from @VerificationType.
                using (SqliteCommand insertCommand = new SqliteCommand(
                    "INSERT INTO Lines(" +
                    "system_id, " +
                    "name, " +
                    "serial_number," +
                    "num, " +
                    "partitions, " +
                    "line_type, " +
                    "sound_type, " +
                    "line_connection_type, " +
                    "reaction_time, " +
                    "block_enabled, " +
                    "gong, " +
                    "double_fire_verification, " +
                    "transmission_delay, " +
                    "alarm_delay, " +
                    "verification_num, " +
                    "trigger_num, " +
                    "trigger_num_time, " +
                    "allow_arm_not_ready, " +
                    "night, " +
                    "error_trigger_enabled, " +
                    "error_trigger_time, " +
                    "bell_counter, " +
                    "transmission_counter," +
                    "radio_24_zone, " +
                    "radio_sensitivity" +
                    ") VALUES " +
                    "(" +
                    "@SystemId, " +
                    "@Name, " +
                    "@SerialNumber," +
                    "@Num, " +
                    "@Partitions, " +
                    "@LineType, " +
                    "@SoundType, " +
                    "@LineConnectionType, " +
                    "@ReactionTime, " +
                    "@BlockEnabled, " +
                    "@Gong, " +
                    "@DoubleFireVerification, " +
                    "@TransmissionDelay, " +
                    "@AlarmDelay, " +
                    "@VerificationType, " +
                    "@TriggerNum, " +
                    "@TriggerNumTime, " +
                    "@AllowArmNotReady, " +
                    "@Night, " +
                    "@ErrorTriggerEnabled, " +
                    "@ErrorTriggerTime, " +
                    "@BellCounter, " +
                    "@TransmissionCounter," +
                    "@Radio24Zone, " +
                    "@RadioSensitivity);", Connection))
                {
                    if (Transaction != null)
                    {
                        insertCommand.Transaction = Transaction;
                    }

                    insertCommand.Parameters.AddWithValue("@SystemId", systemId);
                    insertCommand.Parameters.AddWithValue("@Name", line.Name);
                    insertCommand.Parameters.AddWithValue("@SerialNumber", line.SerialNumber);
                    insertCommand.Parameters.AddWithValue("@Num", line.Num);
                    insertCommand.Parameters.AddWithValue("@Partitions", line.Partitions);
                    // The type, sound, connection, reaction time, verification and radio
                    // sensitivity enums are all stored as bytes, matching the byte narrowing in
                    // Lines.
                    insertCommand.Parameters.AddWithValue("@LineType", (byte)line.TypeO);
                    insertCommand.Parameters.AddWithValue("@SoundType", (byte)line.SoundO);
                    insertCommand.Parameters.AddWithValue("@LineConnectionType", (byte)line.ConnectionTypeO);
                    insertCommand.Parameters.AddWithValue("@ReactionTime", (byte)line.ReactionTimeTypeO);
                    // Bools are written as 1 or 0, the exact values Lines compares against with ==
                    // 1.
                    insertCommand.Parameters.AddWithValue("@BlockEnabled", line.BlockEnabled ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@Gong", line.Gong ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@DoubleFireVerification",
                        line.DoubleFireVerification ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@TransmissionDelay", line.TransmissionDelay);
                    insertCommand.Parameters.AddWithValue("@AlarmDelay", line.AlarmDelay);
                    insertCommand.Parameters.AddWithValue("@VerificationType", (byte)line.VerificationO);
                    insertCommand.Parameters.AddWithValue("@TriggerNum", line.TriggerNum);
                    insertCommand.Parameters.AddWithValue("@TriggerNumTime", line.TriggerTimeNum);
                    insertCommand.Parameters.AddWithValue("@AllowArmNotReady", line.AllowArmNotReady ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@Night", line.NightLine ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@ErrorTriggerEnabled", line.ErrorTriggerEnabled ? 1 : 0);
                    // Inverse of the split in Lines: days × 86400 + hour × 3600 + minute × 60.
                    // With 1 day and a time of 02:03 this gives 86400 + 7200 + 180 = 93780, which
                    // Lines splits back into the same day, hour and minute. The seconds of
                    // ErrorTriggerTime and its date part are ignored.
                    insertCommand.Parameters.AddWithValue("@ErrorTriggerTime", 
                        line.ErrorTriggerDays * 60 * 60 * 24 + line.ErrorTriggerTime.Hour * 60 * 60 + line.ErrorTriggerTime.Minute * 60);
                    // The counters are stored as they stand; they are written with the rest of the
                    // row, not incremented here.
                    insertCommand.Parameters.AddWithValue("@BellCounter", line.BellCounter);
                    insertCommand.Parameters.AddWithValue("@TransmissionCounter", line.TransmissionCounter);
                    insertCommand.Parameters.AddWithValue("@Radio24Zone", line.Radio24Zone ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@RadioSensitivity", (byte)line.RadioSensitivityTypeO);
                    insertCommand.ExecuteNonQuery();
                }
            }

            // Returns true on every completed path; errors arrive as exceptions.
            return true;
        }

        //  Partitions
        public IList<Partition> Partitions(int systemId)
        {
            using (SqliteCommand command = new SqliteCommand(
                "SELECT * FROM Partitions WHERE system_id = @SystemId ORDER BY num;", Connection))
            {
                // A null Transaction leaves the query outside any transaction; a set one shares
                // the caller's.
                command.Transaction = Transaction;
                command.Parameters.AddWithValue("@SystemId", systemId);
                SqliteDataReader reader = command.ExecuteReader();
                IList<Partition> partitions = new List<Partition>();
                while (reader.Read())
                {
                    // The four enter and exit times use ushort.Parse, covering 0 to 65535.
                    // exit_time_special instead goes through ParseQuery with 30 as its second
                    // argument and is narrowed to ushort. monitoring is parsed as int and narrowed
                    // to ushort before the enum cast. Active and NightModeEnabled are true only
                    // for a stored 1.
                    Partition partition = new Partition
                    {
                        Num = byte.Parse(reader["num"].ToString()),
                        Name = reader["name"].ToString(),
                        Active = int.Parse(reader["active"].ToString()) == 1,
                        EnterTime1 = ushort.Parse(reader["enter_time_1"].ToString()),
                        EnterTime2 = ushort.Parse(reader["enter_time_2"].ToString()),
                        ExitTime1 = ushort.Parse(reader["exit_time_1"].ToString()),
                        ExitTime2 = ushort.Parse(reader["exit_time_2"].ToString()),
                        ExitTimeSpecial = (ushort)ParseQuery("exit_time_special", 30, reader),
                        MonitoringO =
                            (Partition.MonitoringType) (ushort)int.Parse(reader["monitoring"].ToString()),
                        NightModeEnabled = int.Parse(reader["night_mode_enabled"].ToString()) == 1
                    };

                    // Partitions are collected in ascending num order as the query returns them.
                    partitions.Add(partition);
                }

                // Zero matching rows give an empty list.
                return partitions;
            }
        }

        public bool PartitionsUpdate(int systemId, IList<Partition> partitions)
        {
            // Replaces all partition rows of systemId, deleting first so that the list passed in
            // becomes the complete stored set.
            using (SqliteCommand deleteCommand = new SqliteCommand(
                "DELETE FROM Partitions WHERE system_id = @SystemId;", Connection))
            {
                if (Transaction != null)
                {
                    deleteCommand.Transaction = Transaction;
                }
                deleteCommand.Parameters.AddWithValue("@SystemId", systemId);
                deleteCommand.ExecuteNonQuery();
            }

            foreach (Partition partition in partitions)
            {
                using (SqliteCommand insertCommand = new SqliteCommand(
                    "INSERT INTO Partitions(" +
                    "system_id, " +
                    "num, " +
                    "name, " +
                    "active, " +
                    "enter_time_1, " +
                    "enter_time_2, " +
                    "exit_time_1, " +
                    "exit_time_2, " +
                    "exit_time_special, " +
                    "monitoring, " +
                    "night_mode_enabled" +
                    ") VALUES " +
                    "(" +
                    "@SystemId, " +
                    "@Num, " +
                    "@Name, " +
                    "@Active, " +
                    "@EnterTime1, " +
                    "@EnterTime2, " +
                    "@ExitTime1, " +
                    "@ExitTime2, " +
                    "@ExitTimeSpecial, " +
                    "@Monitoring, " +
                    "@NightModeEnabled);", Connection))
                {
                    if (Transaction != null)
                    {
                        insertCommand.Transaction = Transaction;
                    }

                    insertCommand.Parameters.AddWithValue("@SystemId", systemId);
                    insertCommand.Parameters.AddWithValue("@Num", partition.Num);
                    insertCommand.Parameters.AddWithValue("@Name", partition.Name);
                    // Active and night mode are flattened to 1 or 0, the values Partitions tests
                    // for.
                    insertCommand.Parameters.AddWithValue("@Active", partition.Active ? 1 : 0);
                    insertCommand.Parameters.AddWithValue("@EnterTime1", partition.EnterTime1);
                    insertCommand.Parameters.AddWithValue("@EnterTime2", partition.EnterTime2);
                    insertCommand.Parameters.AddWithValue("@ExitTime1", partition.ExitTime1);
                    insertCommand.Parameters.AddWithValue("@ExitTime2", partition.ExitTime2);
                    insertCommand.Parameters.AddWithValue("@ExitTimeSpecial", partition.ExitTimeSpecial);
                    // Monitoring is stored as its ushort value, the same width Partitions narrows
                    // to when reading it back.
                    insertCommand.Parameters.AddWithValue("@Monitoring", (ushort)partition.MonitoringO);
                    insertCommand.Parameters.AddWithValue("@NightModeEnabled", partition.NightModeEnabled ? 1 : 0);
                    insertCommand.ExecuteNonQuery();
                }
            }

            // Returns true on every completed path; errors arrive as exceptions.
            return true;
        }

        //  Systems
        public IList<AlarmSystem> AlarmSystems()
        {
            // Reads every system with no filter and no ORDER BY, so the list comes back in
            // whatever order SQLite yields the rows.
            using (SqliteCommand command = new SqliteCommand(
                "SELECT * FROM Systems;", Connection))
            {
                // A null Transaction leaves the query outside any transaction.
                command.Transaction = Transaction;
                SqliteDataReader reader = command.ExecuteReader();
                IList<AlarmSystem> systems = new List<AlarmSystem>();
                while (reader.Read())
                {
                    // id is parsed from its text form. date and modifyDate are parsed with
                    // DateTime.Parse under the current culture from the text that
                    // Microsoft.Data.Sqlite writes for DateTime parameters in AlarmSystemInsert
                    // and AlarmSystemUpdate. A NULL date becomes an empty string and makes
                    // DateTime.Parse throw.
                    AlarmSystem system = new AlarmSystem
                    {
                        Id = int.Parse(reader["id"].ToString()),
                        Name = reader["name"].ToString(),
                        Date = DateTime.Parse(reader["date"].ToString()),
                        ModifyDate = DateTime.Parse(reader["modifyDate"].ToString())
                    };

                    // Each system is added only after all four columns parse.
                    systems.Add(system);
                }

                // An empty table gives an empty list.
                return systems;
            }
        }

        public bool AlarmSystemInsert(string name)
        {
            // Inserts a new system with only a name and two timestamps. id is not supplied, so its
            // value is left to the table, and this method does not return it; a caller needing the
            // new id has to look it up, for example through AlarmSystems.
            using (SqliteCommand insertCommand = new SqliteCommand(
                "INSERT INTO Systems(" +
                "name, " +
                "date, " +
                "modifyDate" +
                ") VALUES " +
                "(" +
                "@Name, " +
                "@Date, " +
                "@ModifyDate);", Connection))
            {
                if (Transaction != null)
                {
                    insertCommand.Transaction = Transaction;
                }

                insertCommand.Parameters.AddWithValue("@Name", name);
                // DateTime.Now is read twice, so date and modifyDate can differ by a few ticks on
                // a fresh row.
                insertCommand.Parameters.AddWithValue("@Date", DateTime.Now);
                insertCommand.Parameters.AddWithValue("@ModifyDate", DateTime.Now);
                insertCommand.ExecuteNonQuery();
            }

            // Returns true once the insert has run; errors arrive as exceptions.
            return true;
        }

        public bool AlarmSystemUpdate(AlarmSystem system)
        {
            // Updates the row whose id equals system.Id. If no row matches, nothing changes, no
            // error is raised, and the method still returns true.
            using (SqliteCommand updateCommand = new SqliteCommand(
                "UPDATE Systems SET " +
                "name=@Name, " +
                "date=@Date, " +
                "modifyDate=@ModifyDate " +
                "WHERE " +
                "id=@Id;", Connection))
            {
                if (Transaction != null)
                {
                    updateCommand.Transaction = Transaction;
                }
                updateCommand.Parameters.AddWithValue("@Id", system.Id);
                updateCommand.Parameters.AddWithValue("@Name", system.Name);
                // Date is taken from the passed object, but modifyDate always comes from the clock
                // at the moment of the call; system.ModifyDate is not used.
                updateCommand.Parameters.AddWithValue("@Date", system.Date);
                updateCommand.Parameters.AddWithValue("@ModifyDate", DateTime.Now);
                updateCommand.ExecuteNonQuery();
            }

            // Returns true whether or not a row matched; only command failures surface, as
            // exceptions.
            return true;
        }
    }
}
