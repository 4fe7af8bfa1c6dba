/*
 * Stores and loads one alarm system's report-code and scheduling settings in SQLite, keyed by
 * systemId: main warning codes, expander codes, clips with per-output actions, clocks and SMS
 * monitoring flags. Each read method runs a parameterised SELECT filtered by system_id and builds
 * model objects by parsing each column's text form. Each list write method replaces the system's
 * rows by deleting them all and then inserting the new list one row at a time. Every command uses
 * the class's shared Connection and, when set, its Transaction, so a caller that needs a delete
 * and its inserts to succeed or fail together must set Transaction before calling. Clips span two
 * tables, with each clip's output actions linked to it by the row id read right after the clip's
 * insert.
 */
using AlarmConfiguration.Clocks;
using AlarmConfiguration.ReportCodes;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable AccessToDisposedClosure InconsistentNaming

namespace AlarmConfiguration.Database
{
	public partial class DatabaseConnection
	{
		/// <summary>
		/// Inserts the MainWarnings row for systemId, binding each report code of mainWarnings to
		/// its own named parameter. The column list and the VALUES list pair up by position, so
		/// both must keep the same order and the same count (22 each). Always returns true; a
		/// failing statement surfaces as an exception from ExecuteNonQuery instead.
		/// </summary>
		private bool MainWarningsInsert(int systemId, MainWarnings mainWarnings)
		{
			const string query = @"INSERT INTO MainWarnings(
                                      system_id, low_battery_event, low_battery_restore,
                                      ac_loss_event, ac_loss_restore,
                                      false_code_event, false_code_restore,
                                      relay_problem_event, relay_problem_restore,
                                      periodic_test_event, 
                                      enter_service_mode_event, enter_service_mode_restore,
                                      dc_missing_event, dc_missing_restore,
                                      aux_problem_event, aux_problem_restore,
                                      aux2_problem_event, aux2_problem_restore,
                                      ats_problem_event, ats_problem_restore,
                                      programming_started_event, programming_ended_event)
                                    VALUES(
                                      @SystemId,
                                      @LowBatteryEvent,
                                      @LowBatteryRestore,
                                      @ACLossEvent,
                                      @ACLossRestore,
                                      @FalseCodeEvent,
                                      @FalseCodeRestore,
                                      @RelayProblemEvent,
                                      @RelayProblemRestore,
                                      @PeriodicTestEvent,
                                      @EnterServiceModeEvent,
                                      @EnterServiceModeRestore,
                                      @DCMissingEvent,
                                      @DCMissingRestore,
                                      @AUXProblemEvent,
                                      @AUXProblemRestore,
                                      @AUX2ProblemEvent,
                                      @AUX2ProblemRestore,
                                      @ATSProblemEvent,
                                      @ATSProblemRestore,
                                      @ProgrammingStartedEvent,
                                      @ProgrammingEndedEvent
	                                );";

			using (var command = new SqliteCommand(query, Connection))
			{
				// The command joins the shared Transaction only when one is active; otherwise this
				// statement commits on its own.
				if (Transaction is not null)
				{
					command.Transaction = Transaction;
				}

				command.Parameters.AddWithValue("@SystemId", systemId);
				command.Parameters.AddWithValue("@LowBatteryEvent", mainWarnings.LowBatteryEvent);
				command.Parameters.AddWithValue("@LowBatteryRestore", mainWarnings.LowBatteryRestore);
				command.Parameters.AddWithValue("@ACLossEvent", mainWarnings.ACLossEvent);
				command.Parameters.AddWithValue("@ACLossRestore", mainWarnings.ACLossRestore);
				command.Parameters.AddWithValue("@FalseCodeEvent", mainWarnings.FalseCodeEvent);
				command.Parameters.AddWithValue("@FalseCodeRestore", mainWarnings.FalseCodeRestore);
				command.Parameters.AddWithValue("@RelayProblemEvent", mainWarnings.RelayProblemEvent);
				command.Parameters.AddWithValue("@RelayProblemRestore", mainWarnings.RelayProblemRestore);
				command.Parameters.AddWithValue("@PeriodicTestEvent", mainWarnings.PeriodicTestEvent);
				command.Parameters.AddWithValue("@EnterServiceModeEvent", mainWarnings.EnterServiceModeEvent);
				command.Parameters.AddWithValue("@EnterServiceModeRestore", mainWarnings.EnterServiceModeRestore);
				command.Parameters.AddWithValue("@DCMissingEvent", mainWarnings.DCMissingEvent);
				command.Parameters.AddWithValue("@DCMissingRestore", mainWarnings.DCMissingRestore);
				command.Parameters.AddWithValue("@AUXProblemEvent", mainWarnings.AUXProblemEvent);
				command.Parameters.AddWithValue("@AUXProblemRestore", mainWarnings.AUXProblemRestore);
				command.Parameters.AddWithValue("@AUX2ProblemEvent", mainWarnings.AUX2ProblemEvent);
				command.Parameters.AddWithValue("@AUX2ProblemRestore", mainWarnings.AUX2ProblemRestore);
				command.Parameters.AddWithValue("@ATSProblemEvent", mainWarnings.ATSProblemEvent);
				command.Parameters.AddWithValue("@ATSProblemRestore", mainWarnings.ATSProblemRestore);
				command.Parameters.AddWithValue("@ProgrammingStartedEvent", mainWarnings.ProgrammingStartedEvent);
				command.Parameters.AddWithValue("@ProgrammingEndedEvent", mainWarnings.ProgrammingEndedEvent);

				// The affected-row count is discarded, so the return value never reflects how many
				// rows were written.
				command.ExecuteNonQuery();
			}

			return true;
		}

		/// <summary>
		/// Overwrites every code column of the MainWarnings row whose system_id matches; system_id
		/// appears only in the WHERE clause. If no such row exists, the UPDATE changes nothing and
		/// the method still returns true, because the row count is not checked; MainWarningsInsert
		/// is the method that creates the row.
		/// </summary>
		public bool MainWarningsUpdate(int systemId, MainWarnings mainWarnings)
		{
			const string query = @"UPDATE MainWarnings SET 
                                     low_battery_event = @LowBatteryEvent, 
                                     low_battery_restore = @LowBatteryRestore, 
                                     ac_loss_event = @ACLossEvent, 
                                     ac_loss_restore = @ACLossRestore, 
                                     false_code_event = @FalseCodeEvent,
                                    false_code_restore = @FalseCodeRestore, 
                                     relay_problem_event = @RelayProblemEvent, 
                                     relay_problem_restore = @RelayProblemRestore, 
                                     periodic_test_event = @PeriodicTestEvent, 
                                     enter_service_mode_event = @EnterServiceModeEvent, 
                                     enter_service_mode_restore = @EnterServiceModeRestore, 
                                     dc_missing_event = @DCMissingEvent, 
                                     dc_missing_restore = @DCMissingRestore, 
                                     aux_problem_event = @AUXProblemEvent, 
                                     aux_problem_restore = @AUXProblemRestore, 
                                     aux2_problem_event = @AUX2ProblemEvent, 
                                     aux2_problem_restore = @AUX2ProblemRestore, 
                                     ats_problem_event = @ATSProblemEvent, 
                                     ats_problem_restore = @ATSProblemRestore, 
                                     programming_started_event = @ProgrammingStartedEvent, 
                                     programming_ended_event = @ProgrammingEndedEvent
	                                WHERE system_id = @SystemId;";

			using (var command = new SqliteCommand(query, Connection))
			{
				if (Transaction is not null)
				{
					command.Transaction = Transaction;
				}

				// Parameters are bound by name, so their order here need not match the SET clause.
				// However, every @ name in the query needs a matching AddWithValue, or executing
				// the command throws.
				command.Parameters.AddWithValue("@SystemId", systemId);
				command.Parameters.AddWithValue("@LowBatteryEvent", mainWarnings.LowBatteryEvent);
				command.Parameters.AddWithValue("@LowBatteryRestore", mainWarnings.LowBatteryRestore);
				command.Parameters.AddWithValue("@ACLossEvent", mainWarnings.ACLossEvent);
				command.Parameters.AddWithValue("@ACLossRestore", mainWarnings.ACLossRestore);
				command.Parameters.AddWithValue("@FalseCodeEvent", mainWarnings.FalseCodeEvent);
				command.Parameters.AddWithValue("@FalseCodeRestore", mainWarnings.FalseCodeRestore);
				command.Parameters.AddWithValue("@RelayProblemEvent", mainWarnings.RelayProblemEvent);
				command.Parameters.AddWithValue("@RelayProblemRestore", mainWarnings.RelayProblemRestore);
				command.Parameters.AddWithValue("@PeriodicTestEvent", mainWarnings.PeriodicTestEvent);
				command.Parameters.AddWithValue("@EnterServiceModeEvent", mainWarnings.EnterServiceModeEvent);
				command.Parameters.AddWithValue("@EnterServiceModeRestore", mainWarnings.EnterServiceModeRestore);
				command.Parameters.AddWithValue("@DCMissingEvent", mainWarnings.DCMissingEvent);
				command.Parameters.AddWithValue("@DCMissingRestore", mainWarnings.DCMissingRestore);
				command.Parameters.AddWithValue("@AUXProblemEvent", mainWarnings.AUXProblemEvent);
				command.Parameters.AddWithValue("@AUXProblemRestore", mainWarnings.AUXProblemRestore);
				command.Parameters.AddWithValue("@AUX2ProblemEvent", mainWarnings.AUX2ProblemEvent);
				command.Parameters.AddWithValue("@AUX2ProblemRestore", mainWarnings.AUX2ProblemRestore);
				command.Parameters.AddWithValue("@ATSProblemEvent", mainWarnings.ATSProblemEvent);
				command.Parameters.AddWithValue("@ATSProblemRestore", mainWarnings.ATSProblemRestore);
				command.Parameters.AddWithValue("@ProgrammingStartedEvent", mainWarnings.ProgrammingStartedEvent);
				command.Parameters.AddWithValue("@ProgrammingEndedEvent", mainWarnings.ProgrammingEndedEvent);

				command.ExecuteNonQuery();
			}

			return true;
		}

		/// <summary>
		/// Reads the expander report codes for systemId, one object per row, sorted by num. When
		/// the system has no rows, the result is an empty list rather than null.
		/// </summary>
		public IList<ExpanderCodes> ExpanderCodes(int systemId)
		{
			const string query = "SELECT * FROM ExpanderCodes WHERE system_id = @SystemId ORDER BY num;";

			using (var command = new SqliteCommand(query, Connection))
			{
				// Assigned without the null check used by the write methods; a null Transaction
				// simply leaves the command outside any transaction.
				command.Transaction = Transaction;
				command.Parameters.AddWithValue("@SystemId", systemId);

				var reader = command.ExecuteReader();

				IList<ExpanderCodes> result = new List<ExpanderCodes>();

				while (reader.Read())
				{
					// Num goes through text and byte.Parse, so a stored value that is non-numeric
					// or outside 0–255 throws and aborts the whole read. The six code columns are
					// copied as their string form.
					var code =
						new ExpanderCodes()
						{
							Num = byte.Parse(reader["num"].ToString()),
							TamperEvent = reader["tamper_event"].ToString(),
							TamperRestore = reader["tamper_restore"].ToString(),
							DcProblemEvent = reader["dc_problem_event"].ToString(),
							DcProblemRestore = reader["dc_problem_restore"].ToString(),
							CommunicationProblemEvent = reader["communication_problem_event"].ToString(),
							CommunicationProblemRestore = reader["communication_problem_restore"].ToString(),
						};

					result.Add(code);
				}

				return result;
			}
		}

		/// <summary>
		/// Replaces the system's expander codes wholesale: the DELETE removes every existing row
		/// for systemId, then one INSERT per list entry writes the new set, so an empty list leaves
		/// the system with none. Without an active Transaction each statement commits separately.
		/// An exception partway through therefore leaves the old rows deleted and only the earlier
		/// entries inserted.
		/// </summary>
		public bool ExpanderCodesUpdate(int systemId, IList<ExpanderCodes> expanderCodes)
		{
			using (var command = new SqliteCommand(
				"DELETE FROM ExpanderCodes WHERE system_id = @SystemId;",
				Connection))
			{
				if (Transaction is not null)
				{
					command.Transaction = Transaction;
				}

				command.Parameters.AddWithValue("@SystemId", systemId);

				command.ExecuteNonQuery();
			}

			// Entries are inserted in list order, each with its own Num value as given.
			foreach (var ec in expanderCodes)
			{
				using (var command = new SqliteCommand(@"INSERT INTO ExpanderCodes(
                                      system_id, num, tamper_event, tamper_restore,
                                      dc_problem_event, dc_problem_restore, communication_problem_event, communication_problem_restore)
                                    VALUES (@SystemId, @Num, @TamperEvent, @TamperRestore, @DcProblemEvent, @DcProblemRestore,
                                      @CommunicationProblemEvent, @CommunicationProblemRestore);",
					Connection))
				{
					if (Transaction is not null)
					{
						command.Transaction = Transaction;
					}

					command.Parameters.AddWithValue("@SystemId", systemId);
					command.Parameters.AddWithValue("@Num", ec.Num);
					command.Parameters.AddWithValue("@TamperEvent", ec.TamperEvent);
					command.Parameters.AddWithValue("@TamperRestore", ec.TamperRestore);
					command.Parameters.AddWithValue("@DcProblemEvent", ec.DcProblemEvent);
					command.Parameters.AddWithValue("@DcProblemRestore", ec.DcProblemRestore);
					command.Parameters.AddWithValue("@CommunicationProblemEvent", ec.CommunicationProblemEvent);
					command.Parameters.AddWithValue("@CommunicationProblemRestore", ec.CommunicationProblemRestore);

					command.ExecuteNonQuery();
				}
			}

			return true;
		}

		/// <summary>
		/// Rebuilds clips from an inner join of Clip and ClipOutput, so the reader yields one row
		/// per clip output. A clip that has no ClipOutput rows is not returned at all.
		/// </summary>
		public IList<Clip.Clip> Clip(int systemId)
		{
			const string query = @"SELECT c.num AS num, c.active as active, c.phone as phone, co.output_num as output_num, co.action as action FROM Clip c 
    JOIN ClipOutput co ON co.clip_id = c.id WHERE c.system_id = @SystemId ORDER BY c.num, co.output_num;";

			using (var command = new SqliteCommand(query, Connection))
			{
				command.Transaction = Transaction;
				command.Parameters.AddWithValue("@SystemId", systemId);

				var reader = command.ExecuteReader();

				IList<Clip.Clip> result = new List<Clip.Clip>();

				while (reader.Read())
				{
					// num and output_num are parsed as int for grouping and indexing; the clip's
					// own Num is parsed again as a byte when the clip is created.
					var num = int.Parse(reader["num"].ToString());
					var outputNum = int.Parse(reader["output_num"].ToString());

					Clip.Clip clip;
					// Clip rows arrive ordered by num and then output_num, so the first row of
					// each clip creates it and later rows reuse it, the last clip added.
					if (result.Count == 0 || result.Last().Num != num)
					{
						// Worked rows (num, output_num) of (1,0), (1,1), (2,0): the first row
						// creates clip 1, the second finds clip 1 as the last entry and reuses it,
						// and the third creates clip 2. Active is true for any non-zero stored
						// value.
						clip =
							new Clip.Clip()
							{
								Num = byte.Parse(reader["num"].ToString()),
								Active = int.Parse(reader["active"].ToString()) != 0,
								Phone = reader["phone"].ToString(),
							};

						result.Add(clip);
					}
					else
					{
						clip = result.Last();
					}

					// Rows whose output_num is Constants.CONFIG_OUTPUT_NUM or larger are skipped,
					// which keeps the index within the clip's output slots.
					if (outputNum < Constants.CONFIG_OUTPUT_NUM)
					{
						// The action text is parsed as an int and narrowed by a byte cast before
						// it becomes a ClipControlType. In the default unchecked context only the
						// low 8 bits survive, so 257 would become 1.
						clip.ControlTypeO[outputNum] = (Clip.Clip.ClipControlType)(byte)int.Parse(reader["action"].ToString());
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Replaces the system's clips: deletes the Clip rows for systemId, then for each clip
		/// inserts its Clip row, reads the new row id, and inserts one ClipOutput row per entry of
		/// ControlTypeO pointing at that id. Active is bound as the bool itself, and the reader
		/// later treats any non-zero value as true.
		/// </summary>
		public bool ClipUpdate(int systemId, IList<Clip.Clip> clips)
		{
			using (var command = new SqliteCommand(
				"DELETE FROM Clip WHERE system_id = @SystemId;",
				Connection))
			{
				if (Transaction is not null)
				{
					command.Transaction = Transaction;
				}

				command.Parameters.AddWithValue("@SystemId", systemId);

				command.ExecuteNonQuery();
			}

			foreach (var clip in clips)
			{
				using (var command = new SqliteCommand(@"INSERT INTO Clip(
                                      system_id, num, active, phone)
                                    VALUES (@SystemId, @Num, @Active, @Phone);",
					Connection))
				{
					if (Transaction is not null)
					{
						command.Transaction = Transaction;
					}

					command.Parameters.AddWithValue("@SystemId", systemId);
					command.Parameters.AddWithValue("@Num", clip.Num);
					command.Parameters.AddWithValue("@Active", clip.Active);
					command.Parameters.AddWithValue("@Phone", clip.Phone);

					command.ExecuteNonQuery();
				}

				var id = 0L;
				// last_insert_rowid() reports the rowid of the most recent insert on this
				// connection. It must therefore run right after the Clip insert and on the same
				// Connection to return this clip's id.
				using (var command = new SqliteCommand("select last_insert_rowid();", Connection))
				{
					if (Transaction is not null)
					{
						command.Transaction = Transaction;
					}

					// SQLite returns the rowid as a 64-bit integer, which is what the unboxing
					// cast to long requires.
					id = (long)command.ExecuteScalar();
				}

				// A zero id ends the whole method at once with true, so neither this clip's
				// outputs nor any later clip in the list are written.
				if (id == 0)
				{
					return true;
				}

				// The loop index becomes output_num, so slot i is stored with output_num i and
				// Clip reads it back into the same slot. Each action is stored as its byte value.
				for (var i = 0; i < clip.ControlTypeO.Count(); i++)
				{
					var control = clip.ControlTypeO.ElementAt(i);

					using (var command = new SqliteCommand(@"INSERT INTO ClipOutput(
                                      clip_id, output_num, action)
                                    VALUES (@ClipId, @OutputNum, @Action);",
						Connection))
					{
						if (Transaction is not null)
						{
							command.Transaction = Transaction;
						}

						command.Parameters.AddWithValue("@ClipId", id);
						command.Parameters.AddWithValue("@OutputNum", i);
						command.Parameters.AddWithValue("@Action", (byte)control);

						command.ExecuteNonQuery();
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the system's clocks sorted by num. Each numeric column is parsed as a byte, so a
		/// value outside 0–255 throws, and days and action are cast to the Clock.Days and
		/// Clock.ClockAction enums. Active is true for any non-zero stored value.
		/// </summary>
		public IList<Clock> Clocks(int systemId)
		{
			const string query = "SELECT * FROM Clock WHERE system_id = @SystemId ORDER BY num;";

			using (var command = new SqliteCommand(query, Connection))
			{
				command.Transaction = Transaction;
				command.Parameters.AddWithValue("@SystemId", systemId);

				var reader = command.ExecuteReader();

				IList<Clock> result = new List<Clock>();

				while (reader.Read())
				{
					var clock =
						new Clock()
						{
							Num = byte.Parse(reader["num"].ToString()),
							Name = reader["name"].ToString(),
							Hour = byte.Parse(reader["hour"].ToString()),
							Minute = byte.Parse(reader["minute"].ToString()),
							DaysO = (Clock.Days)byte.Parse(reader["days"].ToString()),
							ActionO = (Clock.ClockAction)byte.Parse(reader["action"].ToString()),
							ObjectNum = byte.Parse(reader["object_num"].ToString()),
							Active = int.Parse(reader["active"].ToString()) != 0,
						};

					result.Add(clock);
				}

				return result;
			}
		}

		/// <summary>
		/// Replaces the system's clocks with the same delete-then-insert steps as
		/// ExpanderCodesUpdate, with the same partial result on failure when no Transaction is set.
		/// </summary>
		public bool ClockUpdate(int systemId, IList<Clock> clocks)
		{
			using (var command = new SqliteCommand(
				"DELETE FROM Clock WHERE system_id = @SystemId;",
				Connection))
			{
				if (Transaction is not null)
				{
					command.Transaction = Transaction;
				}

				command.Parameters.AddWithValue("@SystemId", systemId);

				command.ExecuteNonQuery();
			}

			foreach (var clock in clocks)
			{
				using (var command = new SqliteCommand(@"INSERT INTO Clock(
                                      system_id, num, name, hour, minute, days,
                                      action, object_num, active)
                                    VALUES (@SystemId, @Num, @Name, @Hour, @Minute, @Days,
                                      @Action, @ObjectNum, @Active);",
					Connection))
				{
					if (Transaction is not null)
					{
						command.Transaction = Transaction;
					}

					command.Parameters.AddWithValue("@SystemId", systemId);
					command.Parameters.AddWithValue("@Num", clock.Num);
					command.Parameters.AddWithValue("@Name", clock.Name);
					command.Parameters.AddWithValue("@Hour", clock.Hour);
					command.Parameters.AddWithValue("@Minute", clock.Minute);
					// Enums are written as their byte values, and Active as 1 or 0 on the next
					// lines, matching how Clocks parses them back.
					command.Parameters.AddWithValue("@Days", (byte)clock.DaysO);
					command.Parameters.AddWithValue("@Action", (byte)clock.ActionO);
					command.Parameters.AddWithValue("@ObjectNum", clock.ObjectNum);
					command.Parameters.AddWithValue("@Active", clock.Active ? 1 : 0);

					command.ExecuteNonQuery();
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the SMS monitoring flags for systemId and returns as soon as the first row is
		/// read, so only one row per system is ever used.
		/// </summary>
		public SmsMonitoring SmsMonitoring(int systemId)
		{
			const string query = "SELECT * FROM SMS_Monitoring WHERE system_id = @SystemId;";

			using (var command = new SqliteCommand(query, Connection))
			{
				command.Transaction = Transaction;
				command.Parameters.AddWithValue("@SystemId", systemId);

				var reader = command.ExecuteReader();

				var result = new SmsMonitoring();

				while (reader.Read())
				{
					// Each flag is true only when the stored value is exactly 1, so a stored 2
					// reads as false here, unlike the non-zero test used for clips and clocks.
					// ZonesFault reads zones_trouble and ZonesNoActivity reads zones_error_value,
					// so renaming either side must keep that pairing. The aux2, ATS and
					// programming flags go through ParseQuery with the column name and 1 instead
					// of direct column access, and its result is compared to 1 the same way.
					return new SmsMonitoring()
					{
						// Alarms
						AlarmPanic = int.Parse(reader["alarm_panic"].ToString()) == 1,
						AlarmFire = int.Parse(reader["alarm_fire"].ToString()) == 1,
						AlarmMedical = int.Parse(reader["alarm_medical"].ToString()) == 1,
						AlarmDuress = int.Parse(reader["alarm_duress"].ToString()) == 1,
						AlarmBoxTamper = int.Parse(reader["alarm_box_tamper"].ToString()) == 1,

						// General
						UserArm = int.Parse(reader["user_arm"].ToString()) == 1,
						UserArmNight = int.Parse(reader["user_arm_night"].ToString()) == 1,
						UserDisarm = int.Parse(reader["user_disarm"].ToString()) == 1,
						KeySwitch = int.Parse(reader["key_switch"].ToString()) == 1,
						AutoArm = int.Parse(reader["auto_arm"].ToString()) == 1,
						QuickArm = int.Parse(reader["quick_arm"].ToString()) == 1,
						AutoArmFail = int.Parse(reader["auto_arm_fail"].ToString()) == 1,
						KeypadTamper = int.Parse(reader["keypad_tamper"].ToString()) == 1,
						KeypadBlocked = int.Parse(reader["keypad_blocked"].ToString()) == 1,
						KeypadCommunicationProblem = int.Parse(reader["keypad_communication_problem"].ToString()) == 1,
						// Warnings
						WarningLowBattery = int.Parse(reader["warning_low_battery"].ToString()) == 1,
						WarningAcLoss = int.Parse(reader["warning_ac_loss"].ToString()) == 1,
						WarningFalseCode = int.Parse(reader["warning_false_code"].ToString()) == 1,
						WarningRelayProblem = int.Parse(reader["warning_relay_problem"].ToString()) == 1,
						WarningPeriodicTest = int.Parse(reader["warning_periodic_test"].ToString()) == 1,
						WarningServiceMode = int.Parse(reader["warning_service_mode"].ToString()) == 1,
						WarningDcMissing = int.Parse(reader["warning_dc_missing"].ToString()) == 1,
						WarningAuxProblem = int.Parse(reader["warning_aux_problem"].ToString()) == 1,
						WarningAux2Problem = ParseQuery("warning_aux2_problem", 1, reader) == 1,
						// Zones
						ZonesAlarm = int.Parse(reader["zones_alarm"].ToString()) == 1,
						ZonesFault = int.Parse(reader["zones_trouble"].ToString()) == 1,
						ZonesBypass = int.Parse(reader["zones_bypass"].ToString()) == 1,
						ZonesTamper = int.Parse(reader["zones_tamper"].ToString()) == 1,
						ExpanderTamper = int.Parse(reader["expander_tamper"].ToString()) == 1,
						ExpanderDcProblem = int.Parse(reader["expander_dc_problem"].ToString()) == 1,
						ExpanderCommunicationProblem = int.Parse(reader["expander_communication_problem"].ToString()) == 1,
						ZonesLowBattery = int.Parse(reader["zones_low_battery"].ToString()) == 1,
						ZonesNoActivity = int.Parse(reader["zones_error_value"].ToString()) == 1,
						// ETC
						AlarmHoldup = int.Parse(reader["alarm_holdup"].ToString()) == 1,

						WarningAtsProblem = ParseQuery("warning_ats_problem", 1, reader) == 1,
						ProgrammingStartedEnded = ParseQuery("programming_started_ended", 1, reader) == 1

					};
				}

				// Reached only when the reader yields no row, in which case the
				// default-constructed SmsMonitoring is returned with its initial property values.
				return result;
			}
		}
	}
}
