/*
 * Wraps one panel output record in a packed, marshalled class and exposes its fields as
 * change-notifying properties for binding. FromBytes copies a received record into zeroed
 * unmanaged memory and marshals it into the class, and ToBytes marshals it back to exactly Size
 * bytes. Every setter writes straight into the record, so the next ToBytes carries every edit.
 * PartitionO and the eight PartitionN booleans read the same 16-bit mask and raise change for each
 * other.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Interfaces;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Outputs
{
	/// <summary>
	/// One output of the panel over its packed record. ActionO picks which of the partition,
	/// line or system action drives the output.
	/// </summary>
	public class Output : INotifyPropertyChanged
	{
		#region Enums
		/// <summary>
		/// A bit mask of partitions 1 to 8 stored in a 16-bit field, with only the low byte named.
		/// For example, partitions 1 and 3 give 1 | 4 = 5.
		/// </summary>
		[Flags]
		public enum Partition : ushort
		{
			None = 0,
			Partition_1 = 1,
			Partition_2 = 2,
			Partition_3 = 4,
			Partition_4 = 8,
			Partition_5 = 16,
			Partition_6 = 32,
			Partition_7 = 64,
			Partition_8 = 128
		}

		/// <summary>
		/// DiagnosticOutputValues maps each type to its polarity and throws for any other value.
		/// </summary>
		public enum OutputType : byte
		{
			/// <summary>
			/// Values 0 to 3 follow declaration order and are the byte stored in the record's type
			/// field.
			/// </summary>
			[LocalizedDescription("OutputTypePulseNO", typeof(Translations))] PulseNO = 0,
			[LocalizedDescription("OutputTypePulseNC", typeof(Translations))] PulseNC,
			[LocalizedDescription("OutputTypeConstantNO", typeof(Translations))] ConstantNO,
			[LocalizedDescription("OutputTypeConstantNC", typeof(Translations))] ConstantNC
		}

		/// <summary>
		/// Stored as the action byte, 0 to 3 in declaration order.
		/// </summary>
		public enum ActionType : byte
		{
			[LocalizedDescription("OutputTypeActionTypeNone", typeof(Translations))] None = 0,
			[LocalizedDescription("OutputTypeActionTypePartition", typeof(Translations))] Partition,
			[LocalizedDescription("OutputTypeActionTypeZone", typeof(Translations))] Line,
			[LocalizedDescription("OutputTypeActionTypeSystem", typeof(Translations))] System
		}

		/// <summary>
		/// Stored as the partitionAction byte, from 0 for Armed to 18 for UserControlClock.
		/// </summary>
		public enum PartitionAction : byte
		{
			[LocalizedDescription("OutputPartitionActionArmed", typeof(Translations))] Armed = 0,
			[LocalizedDescription("OutputPartitionActionArmedAny", typeof(Translations))] ArmedAny,
			[LocalizedDescription("OutputPartitionActionArmedNight", typeof(Translations))] ArmedNight,
			[LocalizedDescription("OutputPartitionActionDisarmed", typeof(Translations))] Disarmed,
			[LocalizedDescription("OutputPartitionActionReady", typeof(Translations))] Ready,
			[LocalizedDescription("OutputPartitionActionEntryTime", typeof(Translations))] EntryTime,
			[LocalizedDescription("OutputPartitionActionExitTime", typeof(Translations))] ExitTime,
			[LocalizedDescription("OutputPartitionActionIntruderAlarm", typeof(Translations))] IntruderAlarm,
			[LocalizedDescription("OutputPartitionActionVerifiedAlarm", typeof(Translations))] VerifiedAlarm,
			[LocalizedDescription("OutputPartitionActionFireAlarm", typeof(Translations))] FireAlarm,
			[LocalizedDescription("OutputPartitionActionAlarmFrom24Zone", typeof(Translations))] AlarmFrom24Zone,
			[LocalizedDescription("OutputPartitionActionHoldupAlarm", typeof(Translations))] HoldupAlarm,
			[LocalizedDescription("OutputPartitionActionDuressAlarm", typeof(Translations))] DuressAlarm,
			[LocalizedDescription("OutputPartitionActionFireAlarmKeypad", typeof(Translations))] FireAlarmKeypad,
			[LocalizedDescription("OutputPartitionActionHoldupAlarmKeypad", typeof(Translations))] HoldupAlarmKeypad,
			[LocalizedDescription("OutputPartitionActionMedicAlarmKeypad", typeof(Translations))] MedicAlarmKeypad,
			[LocalizedDescription("OutputPartitionActionCodeError", typeof(Translations))] CodeError,
			[LocalizedDescription("OutputPartitionActionUserControl", typeof(Translations))] UserControl,
			[LocalizedDescription("OutputPartitionActionUserControlClock", typeof(Translations))] UserControlClock
		}

		/// <summary>
		/// Follow is stored as 0 and Alarm as 1.
		/// </summary>
		public enum LineAction : byte
		{
			[LocalizedDescription("OutputZoneActionFollow", typeof(Translations))] Follow = 0,
			[LocalizedDescription("OutputZoneAlarm", typeof(Translations))] Alarm
		}

		/// <summary>
		/// Stored as bytes 0 to 22 in declaration order. Inserting a member shifts every later
		/// value and misreads records already stored.
		/// </summary>
		public enum SystemAction : byte
		{
			[LocalizedDescription("OutputSystemActionBell", typeof(Translations))] Bell = 0,
			[LocalizedDescription("OutputSystemActionError", typeof(Translations))] Error,
			[LocalizedDescription("OutputSystemActionTamperAlarm", typeof(Translations))] TamperAlarm,
			[LocalizedDescription("OutputSystemActionKeypadTamperAlarm", typeof(Translations))] KeypadTamperAlarm,
			[LocalizedDescription("OutputSystemActionACDownError", typeof(Translations))] ACDownError,
			[LocalizedDescription("OutputSystemActionDCFaultError", typeof(Translations))] DCFaultError,
			[LocalizedDescription("OutputSystemActionAUXError", typeof(Translations))] AUXError,
			[LocalizedDescription("OutputSystemActionAUX2Error", typeof(Translations))] AUX2Error,
			[LocalizedDescription("OutputSystemActionBellOutputError", typeof(Translations))] BellOutputError,
			[LocalizedDescription("OutputSystemActionCommunicationError", typeof(Translations))] CommunicationError,
			[LocalizedDescription("OutputSystemActionGSMError", typeof(Translations))] GSMError,
			[LocalizedDescription("OutputSystemActionGSMCoverageError", typeof(Translations))] GSMCoverageError,
			[LocalizedDescription("OutputSystemActionGSMNoConnecitonError", typeof(Translations))] GSMNoConnectionError,
			[LocalizedDescription("OutputSystemActionGPRSCoverageError", typeof(Translations))] GPRSCoverageError,
			[LocalizedDescription("OutputSystemActionGPRSNoConnectionError", typeof(Translations))] GPRSNoConnectionError,
			[LocalizedDescription("OutputSystemActionGPS_GPRS_JammingError", typeof(Translations))] GSM_GPRS_JammingError,
			[LocalizedDescription("OutputSystemActionIPError", typeof(Translations))] IPError,
			[LocalizedDescription("OutputSystemActionRS485EFaultError", typeof(Translations))] RS485FaultError,
			[LocalizedDescription("OutputSystemActionServiceError", typeof(Translations))] ServiceError,
			[LocalizedDescription("OutputSystemActionTimeLostError", typeof(Translations))] TimeLostError,
			[LocalizedDescription("OutputSystemActionGroupPowerError", typeof(Translations))] GroupPowerError,
			[LocalizedDescription("OutputSystemActionGroupConnectivityError", typeof(Translations))] GroupConnectivityError,
			[LocalizedDescription("OutputSystemActionFireSensorPower", typeof(Translations))] FireSensorPower
		}
		#endregion

		/// <summary>
		/// Sequential with Pack = 1: 1 + 20 + 4 + 5 + 2 + 2 + 1 + 1 = 36 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisOutput
		{
			/// <summary>
			/// The output number from the record. FromBytes compares it with 1 to decide whether to
			/// warn about the size.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte num;
			/// <summary>
			/// Zero-padded UTF-8 of a fixed length. The Name getter trims the padding away.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)] public byte[] name = new byte[Constants.CONFIG_NAME_SIZE];
			/// <summary>
			/// Serial number of a radio output module, 0 for a wired output.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)] public uint serialNumber;
			/// <summary>
			/// Each enum field takes one byte in the record, matching the byte base type of its
			/// enum.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public OutputType type;
			[MarshalAs(UnmanagedType.I1)] public ActionType action;
			[MarshalAs(UnmanagedType.I1)] public PartitionAction partitionAction;
			[MarshalAs(UnmanagedType.I1)] public LineAction lineAction;
			[MarshalAs(UnmanagedType.I1)] public SystemAction systemAction;
			/// <summary>
			/// In seconds, for the pulse types.
			/// </summary>
			[MarshalAs(UnmanagedType.U2)] public ushort pulseTime = 5;
			/// <summary>
			/// Marshalled as a signed 16-bit value. The bit pattern is kept as it is, so partition
			/// 8 is 0x0080 either way.
			/// </summary>
			[MarshalAs(UnmanagedType.I2)] public Partition partitions;
			/// <summary>
			/// 1-based numbers of the partition and line a partition or line action follows.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte partitionNum = 1;
			/// <summary>
			/// The last byte of the record, so a received record of 35 bytes or fewer reads 0 here.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte lineNum = 1;
		}

		private ThisOutput thisOutput = new ThisOutput();

		/// <summary>
		/// Computed once from the marshalled layout. ToBytes and FromBytes size every buffer and
		/// copy with it.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisOutput));

		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			// An unmanaged scratch buffer: the class is marshalled into it and then copied out to
			// the managed array.
			var ptr = Marshal.AllocHGlobal(Size);
			// fDeleteOld is false because the block is freshly allocated and holds no earlier
			// structure to release.
			Marshal.StructureToPtr(thisOutput, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}

		/// <summary>
		/// A short record leaves the missing tail zero; only output 1 warns about the size.
		/// </summary>
		public static Output FromBytes(byte[] data)
		{
			Output output = new Output();
			var ptr = Marshal.AllocHGlobal(Size);
			// AllocHGlobal leaves memory uninitialized. Zeroing the whole block first keeps
			// leftover bytes out of the tail of a short record.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			// Copies at most Size bytes. A 40-byte record loses its last 4 bytes, and a 30-byte
			// record keeps the last 6 zeroed.
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			output.thisOutput = Marshal.PtrToStructure<ThisOutput>(ptr);
			Marshal.FreeHGlobal(ptr);

			// This is checked after marshalling because Num comes from the record. In a list of
			// outputs, only the record numbered 1 can show the modal warning, so the user does not
			// get one box per record.
			if (data.Length != Size && output.Num == 1)
			{
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeOutputs),
					Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return output;
		}

		#region Properties
		public byte Num
		{
			get => thisOutput.num;
			set { thisOutput.num = value; OnPropertyChanged(); }
		}

		public string Name
		{
			// Decodes all the bytes and trims zero characters only at the ends, so padding
			// disappears but a zero inside the name is kept.
			get => Encoding.UTF8.GetString(thisOutput.name).Trim('\0');
			set
			{
				// Clearing first ensures that no tail of a longer earlier name survives when a
				// shorter one is copied in.
				Array.Clear(thisOutput.name, 0, thisOutput.name.Length);
				ByteHelpers.CopyStringOrTrancuate(value, thisOutput.name, 0, thisOutput.name.Length);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The serial number in hexadecimal, "" when none. Text that is not hexadecimal clears it.
		/// </summary>
		public string SerialNumber
		{
			// Uppercase hexadecimal without leading zeros. For example, 0x00A1B2C3 reads as
			// A1B2C3.
			get => thisOutput.serialNumber == 0 ? "" : thisOutput.serialNumber.ToString("X");
			set
			{
				// HexNumber accepts surrounding white space but no 0x prefix. "1f" stores 31,
				// while "0x1F", null, empty text or more than eight digits fail to parse and store
				// 0.
				thisOutput.serialNumber = uint.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var sn) ? sn : 0;
				OnPropertyChanged();
			}
		}

		public OutputType OutO
		{
			get => thisOutput.type;
			set { thisOutput.type = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Changing ActionO leaves the three action fields untouched, so each keeps its value in
		/// the record whichever action is selected.
		/// </summary>
		public ActionType ActionO
		{
			get => thisOutput.action;
			set { thisOutput.action = value; OnPropertyChanged(); }
		}

		public PartitionAction PartitionActionO
		{
			get => thisOutput.partitionAction;
			set { thisOutput.partitionAction = value; OnPropertyChanged(); }
		}

		public LineAction LineActionO
		{
			get => thisOutput.lineAction;
			set { thisOutput.lineAction = value; OnPropertyChanged(); }
		}

		public SystemAction SystemActionO
		{
			get => thisOutput.systemAction;
			set { thisOutput.systemAction = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Any ushort from 0 to 65535 seconds is stored as given; there is no range check here.
		/// </summary>
		public ushort PulseTime
		{
			get => thisOutput.pulseTime;
			set { thisOutput.pulseTime = value; OnPropertyChanged(); }
		}

		public Partition PartitionO
		{
			get => thisOutput.partitions;
			set
			{
				// The eight PartitionN booleans read this same mask. Raising change for each of
				// them keeps bound check boxes from showing stale state.
				thisOutput.partitions = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(Partition1));
				OnPropertyChanged(nameof(Partition2));
				OnPropertyChanged(nameof(Partition3));
				OnPropertyChanged(nameof(Partition4));
				OnPropertyChanged(nameof(Partition5));
				OnPropertyChanged(nameof(Partition6));
				OnPropertyChanged(nameof(Partition7));
				OnPropertyChanged(nameof(Partition8));
			}
		}

		/// <summary>
		/// Each sets or clears only its partition bit and leaves the other bits as they are.
		/// </summary>
		public bool Partition1 { get => (thisOutput.partitions & Partition.Partition_1) != 0; set => SetPartition(Partition.Partition_1, value); }
		public bool Partition2 { get => (thisOutput.partitions & Partition.Partition_2) != 0; set => SetPartition(Partition.Partition_2, value); }
		public bool Partition3 { get => (thisOutput.partitions & Partition.Partition_3) != 0; set => SetPartition(Partition.Partition_3, value); }
		public bool Partition4 { get => (thisOutput.partitions & Partition.Partition_4) != 0; set => SetPartition(Partition.Partition_4, value); }
		public bool Partition5 { get => (thisOutput.partitions & Partition.Partition_5) != 0; set => SetPartition(Partition.Partition_5, value); }
		public bool Partition6 { get => (thisOutput.partitions & Partition.Partition_6) != 0; set => SetPartition(Partition.Partition_6, value); }
		public bool Partition7 { get => (thisOutput.partitions & Partition.Partition_7) != 0; set => SetPartition(Partition.Partition_7, value); }
		public bool Partition8 { get => (thisOutput.partitions & Partition.Partition_8) != 0; set => SetPartition(Partition.Partition_8, value); }

		/// <summary>
		/// CallerMemberName supplies the calling property's name, such as Partition3, so the right
		/// box refreshes. For example, setting Partition3 on mask 1 gives 1 | 4 = 5, and clearing
		/// Partition1 then gives 5 &amp; ~1 = 4.
		/// </summary>
		private void SetPartition(Partition bit, bool value, [CallerMemberName] string propertyName = null)
		{
			if (value) thisOutput.partitions |= bit;
			else thisOutput.partitions &= ~bit;
			OnPropertyChanged(propertyName);
			OnPropertyChanged(nameof(PartitionO));
		}

		/// <summary>
		/// A 1-based number stored as given, with no range check; 0 is accepted like any other
		/// byte.
		/// </summary>
		public byte PartitionNum
		{
			get => thisOutput.partitionNum;
			set { thisOutput.partitionNum = value; OnPropertyChanged(); }
		}

		public byte LineNum
		{
			get => thisOutput.lineNum;
			set { thisOutput.lineNum = value; OnPropertyChanged(); }
		}
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
