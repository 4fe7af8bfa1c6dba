/*
 * Keeps one zone's settings as a 56-byte packed record and converts it to and from a byte array.
 * FromBytes marshals the bytes into the nested sequential class through an unmanaged buffer, the
 * properties edit that record in place and raise PropertyChanged, and ToBytes marshals it back.
 * Some properties show one field in two shapes and notify each other: the partition mask as a
 * flags value and as eight bools, the serial number as a uint and as hex text, and
 * errorTriggerTime as whole days plus a time of day. A scan flag and a fixed scan interval serve
 * the radio device search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Converter;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Interfaces;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Lines
{
	/// <summary>
	/// One zone (line) of the panel over its packed record. Every property reads and writes
	/// thisLine directly, so ToBytes always returns the current edits.
	/// </summary>
	public class Line : INotifyPropertyChanged
	{
		#region Enums
		/// <summary>
		/// One bit per partition, as in KeyPad.Partition.
		/// </summary>
		[Flags]
		public enum Partition : ushort
		{
			/// <summary>
			/// Bit n-1 is partition n, and only the low byte is used. Partitions 1 and 3 together
			/// give 1 | 4 = 5.
			/// </summary>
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
		/// The byte value indexes the default report code tables of MonitoringOptionsModel
		/// (alarmCodes, errorCodes), so the order must follow them.
		/// </summary>
		public enum LineType : byte
		{
			/// <summary>
			/// Values run from 0 to 21 in declaration order. NotUsed is 15, the value a new Line
			/// starts with, and Instant, 0, is what an all-zero record gives.
			/// </summary>
			[LocalizedDescription("LineTypeInstant", typeof(Translations))] Instant = 0,
			[LocalizedDescription("LineTypeInternal", typeof(Translations))] Internal,
			[LocalizedDescription("LineTypeEntryExit1", typeof(Translations))] EntryExit1,
			[LocalizedDescription("LineTypeEntryExit2", typeof(Translations))] EntryExit2,
			[LocalizedDescription("LineTypeSabotage24", typeof(Translations))] Sabotage24,
			[LocalizedDescription("LineTypeBreakingIn24", typeof(Translations))] BreakingIn24,
			[LocalizedDescription("LineTypeFire24", typeof(Translations))] Fire24,
			[LocalizedDescription("LineTypeDefined24", typeof(Translations))] Defined24,
			[LocalizedDescription("LineTypeGas24", typeof(Translations))] Gas24,
			[LocalizedDescription("LineTypeCO24", typeof(Translations))] CO24,
			[LocalizedDescription("LineTypeTemperature24", typeof(Translations))] Temperature24,
			[LocalizedDescription("LineTypeFlood24", typeof(Translations))] Flood24,
			[LocalizedDescription("LineTypeJointly", typeof(Translations))] Jointly,
			[LocalizedDescription("LineTypeNoAlarm24", typeof(Translations))] NoAlarm24,
			[LocalizedDescription("LineTypeOutputControl", typeof(Translations))] OutputControl,
			[LocalizedDescription("LineTypeNotUsed", typeof(Translations))] NotUsed,
			[LocalizedDescription("LineTypeConstantKey", typeof(Translations))] ConstantKey,
			[LocalizedDescription("LineTypePulseKey", typeof(Translations))] PulseKey,
			[LocalizedDescription("LineTypePulseKeyArm", typeof(Translations))] PulseKeyArm,
			[LocalizedDescription("LineTypePulseKeyDisarm", typeof(Translations))] PulseKeyDisarm,
			[LocalizedDescription("LineTypePanic24", typeof(Translations))] Panic24,
			[LocalizedDescription("LineTypeHoldUp24", typeof(Translations))] HoldUp24
		}

		public enum SoundType : byte
		{
			/// <summary>
			/// Stored as its byte, from 0 to 5; a new Line starts at BellAndBuzzer, which is 3.
			/// </summary>
			[LocalizedDescription("SoundSilent", typeof(Translations))] Silent = 0,
			[LocalizedDescription("SoundBell", typeof(Translations))] Bell,
			[LocalizedDescription("SoundBuzzer", typeof(Translations))] Buzzer,
			[LocalizedDescription("SoundBellAndBuzzer", typeof(Translations))] BellAndBuzzer,
			[LocalizedDescription("SoundBellArmedBuzzerDisarmed", typeof(Translations))] BellArmedBuzzerDisarmed,
			[LocalizedDescription("SoundBuzzerArmedSilentDisarmed", typeof(Translations))] BuzzerArmedSilentDisarmed
		}

		public enum LineConnectionType : byte
		{
			/// <summary>
			/// EOL, which is 2, is the default of a new Line; a short record that stops before this
			/// field reads NC.
			/// </summary>
			[LocalizedDescription("ZoneConnectionTypeNC", typeof(Translations))] NC = 0,
			[LocalizedDescription("ZoneConnectionTypeNO", typeof(Translations))] NO,
			[LocalizedDescription("ZoneConnectionTypeEOL", typeof(Translations))] EOL,
			[LocalizedDescription("ZoneConnectionTypeDEOL", typeof(Translations))] DEOL
		}

		/// <summary>
		/// Custom takes the reaction time from SystemGeneral.LineReactionUserTime.
		/// </summary>
		public enum ReacationTime : byte
		{
			/// <summary>
			/// Fast is 0, so it is both the default and what a zeroed record gives.
			/// </summary>
			[LocalizedDescription("ZoneReactionTimeFast", typeof(Translations))] Fast = 0,
			[LocalizedDescription("ZoneReactionTimeSlow", typeof(Translations))] Slow,
			[LocalizedDescription("ZoneReactinTimeCustom", typeof(Translations))] Custom
		}

		public enum VerificationType : byte
		{
			[LocalizedDescription("ZoneVerificationNone", typeof(Translations))] None = 0,
			[LocalizedDescription("ZoneVerificationIntelligentZone", typeof(Translations))] IntelligentZone,
			[LocalizedDescription("ZoneVerificationSequenceDetection", typeof(Translations))] SequenceDetection,
			[LocalizedDescription("ZoneVerificationMultipleValidation", typeof(Translations))] MultipleValidation
		}

		/// <summary>
		/// The byte value is also the index into RadioSensitivityTypes.
		/// </summary>
		public enum RadioSensitivity : byte
		{
			/// <summary>
			/// Medium, which is 1, is the default of a new Line, but a short record that stops
			/// before this field reads Low.
			/// </summary>
			[LocalizedDescription("LineRadioSensitivityLow", typeof(Translations))] Low = 0,
			[LocalizedDescription("LineRadioSensitivityMedium", typeof(Translations))] Medium,
			[LocalizedDescription("LineRadioSensitivityHigh", typeof(Translations))] High
		}
		#endregion

		/// <summary>
		/// Sequential with Pack = 1: 1 + 20 + 4 + 2 + 4 + 3 + 2 + 2 + 1 + 2 + 2 + 3 + 4 + 2 + 2 + 1 + 1
		/// = 56 bytes. The field order is the format the panel sends and receives.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisLine
		{
			/// <summary>
			/// Byte offsets include num 0, name 1 to 20, serialNumber 21 to 24, partitions 25 and
			/// 26, lineType 27, connectionType 29, errorTriggerTime 46 to 49 and radioSensitivity
			/// 55. Multi-byte fields are in the machine's byte order.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte num;
			/// <summary>
			/// This array must stay exactly CONFIG_NAME_SIZE long for StructureToPtr. The Name
			/// setter only clears and refills this same array, so its length never changes.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)] public byte[] name = new byte[Constants.CONFIG_NAME_SIZE];
			/// <summary>
			/// Serial number of the radio device learnt for this line, 0 when none.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)] public uint serialNumber;
			[MarshalAs(UnmanagedType.I2)] public Partition partitions;
			/// <summary>
			/// Field initialisers apply only to new Line(). FromBytes overwrites every field from
			/// its buffer, so these defaults never fill a short record.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public LineType lineType = LineType.NotUsed;
			[MarshalAs(UnmanagedType.I1)] public SoundType soundType = SoundType.BellAndBuzzer;
			[MarshalAs(UnmanagedType.I1)] public LineConnectionType connectionType = LineConnectionType.EOL;
			[MarshalAs(UnmanagedType.I1)] public ReacationTime reactionTime;
			[MarshalAs(UnmanagedType.I1)] public bool blockEnabled = true;
			[MarshalAs(UnmanagedType.I1)] public bool gong;
			[MarshalAs(UnmanagedType.I1)] public bool doubleFireVerification;
			[MarshalAs(UnmanagedType.U2)] public ushort transmissionDelay;
			[MarshalAs(UnmanagedType.U2)] public ushort alarmDelay;
			[MarshalAs(UnmanagedType.I1)] public VerificationType verification;
			[MarshalAs(UnmanagedType.U2)] public ushort triggerNum;
			[MarshalAs(UnmanagedType.U2)] public ushort triggerTimeNum;
			[MarshalAs(UnmanagedType.I1)] public bool allowArmNotReady;
			[MarshalAs(UnmanagedType.I1)] public bool night;
			[MarshalAs(UnmanagedType.I1)] public bool errorTriggerEnabled;
			/// <summary>
			/// Seconds without activity before the line reports a fault.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)] public uint errorTriggerTime;
			[MarshalAs(UnmanagedType.U2)] public ushort bellCounter;
			[MarshalAs(UnmanagedType.U2)] public ushort transmissionCounter;
			[MarshalAs(UnmanagedType.I1)] public bool radio24Zone;
			[MarshalAs(UnmanagedType.I1)] public RadioSensitivity radioSensitivity = RadioSensitivity.Medium;
		}

		/// <summary>
		/// How long the panel searches for a radio device once a scan of this line starts.
		/// </summary>
		public class LineScan
		{
			/// <summary>
			/// In milliseconds.
			/// </summary>
			public double GetInterval() => 90000;
		}

		/// <summary>
		/// A new Line starts with the initialisers above: type NotUsed, bell and buzzer, EOL,
		/// blocking on, medium sensitivity, and everything else zero.
		/// </summary>
		private ThisLine thisLine = new ThisLine();

		// The lower-case name is how LineScanning reads it.
		public readonly LineScan lineScan = new LineScan();

		/// <summary>
		/// Marshal.SizeOf of the packed layout, which is 56. It is computed once, and every buffer
		/// below is this long.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisLine));

		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			var ptr = Marshal.AllocHGlobal(Size);
			// fDeleteOld is false because the freshly allocated buffer holds no earlier structure.
			// The buffer is freed before the bytes are returned.
			Marshal.StructureToPtr(thisLine, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}

		/// <summary>
		/// A short record leaves the missing tail zero. Only line 1 warns about a size mismatch, so
		/// a whole download warns once.
		/// </summary>
		public static Line FromBytes(byte[] data)
		{
			Line line = new Line();
			var ptr = Marshal.AllocHGlobal(Size);
			// Zeroing first turns the missing tail into zeros, which override the field defaults.
			// A 27-byte record stops before lineType, so the line reads back as Instant, with
			// sound Silent and connection NC. Bytes past 56 are ignored.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			line.thisLine = Marshal.PtrToStructure<ThisLine>(ptr);
			Marshal.FreeHGlobal(ptr);

			// Num comes from the first byte, so an empty array reads Num 0 and shows nothing. A
			// line-1 record of the right size also suppresses the warning, even when later records
			// differ.
			if (data.Length != Size && line.Num == 1)
			{
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeZones),
					Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return line;
		}

		#region Properties
		public byte Num
		{
			get => thisLine.num;
			set { thisLine.num = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The name without its zero padding, as in the other records.
		/// </summary>
		public string Name
		{
			// Trim('\0') strips zero bytes at both ends only. A name that fills all 20 bytes is
			// decoded whole, and zeros inside the name stay.
			get => Encoding.UTF8.GetString(thisLine.name).Trim('\0');
			set
			{
				// Clearing first keeps no bytes of a longer previous name behind a shorter new
				// one.
				Array.Clear(thisLine.name, 0, thisLine.name.Length);
				ByteHelpers.CopyStringOrTrancuate(value, thisLine.name, 0, thisLine.name.Length);
				OnPropertyChanged();
			}
		}

		public uint SerialNumberAsUint
		{
			get => thisLine.serialNumber;
			set
			{
				// Both names are raised because SerialNumber is derived from the same field.
				thisLine.serialNumber = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(SerialNumber));
			}
		}

		/// <summary>
		/// The serial number in hexadecimal, as the scan messages show it; "" when no device is
		/// learnt. Text that is not hexadecimal clears it.
		/// </summary>
		public string SerialNumber
		{
			// Shows upper-case hex without leading zeros, so 0x00A1B2C3 shows as A1B2C3. The
			// setter accepts either case, so a1b2c3 parses to 10597059. A 0x prefix, a value above
			// FFFFFFFF or null fails TryParse and stores 0. Going through SerialNumberAsUint
			// raises both notifications.
			get => thisLine.serialNumber == 0 ? "" : thisLine.serialNumber.ToString("X");
			set => SerialNumberAsUint = uint.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var sn) ? sn : 0;
		}

		/// <summary>
		/// Replaces the whole mask and raises all eight bool properties so each check box rereads
		/// its bit. Bits above Partition_8 are stored as given, and the bools ignore them.
		/// </summary>
		public Partition PartitionO
		{
			get => thisLine.partitions;
			set
			{
				thisLine.partitions = value;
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
		public bool Partition1 { get => (thisLine.partitions & Partition.Partition_1) != 0; set => SetPartition(Partition.Partition_1, value); }
		public bool Partition2 { get => (thisLine.partitions & Partition.Partition_2) != 0; set => SetPartition(Partition.Partition_2, value); }
		public bool Partition3 { get => (thisLine.partitions & Partition.Partition_3) != 0; set => SetPartition(Partition.Partition_3, value); }
		public bool Partition4 { get => (thisLine.partitions & Partition.Partition_4) != 0; set => SetPartition(Partition.Partition_4, value); }
		public bool Partition5 { get => (thisLine.partitions & Partition.Partition_5) != 0; set => SetPartition(Partition.Partition_5, value); }
		public bool Partition6 { get => (thisLine.partitions & Partition.Partition_6) != 0; set => SetPartition(Partition.Partition_6, value); }
		public bool Partition7 { get => (thisLine.partitions & Partition.Partition_7) != 0; set => SetPartition(Partition.Partition_7, value); }
		public bool Partition8 { get => (thisLine.partitions & Partition.Partition_8) != 0; set => SetPartition(Partition.Partition_8, value); }

		/// <summary>
		/// CallerMemberName here receives the calling setter's name, for example Partition3, so
		/// only that box and PartitionO are refreshed. Example: mask 5 with Partition3 set to false
		/// becomes 5 &amp; ~4 = 1.
		/// </summary>
		private void SetPartition(Partition bit, bool value, [CallerMemberName] string propertyName = null)
		{
			if (value) thisLine.partitions |= bit;
			else thisLine.partitions &= ~bit;
			OnPropertyChanged(propertyName);
			OnPropertyChanged(nameof(PartitionO));
		}

		/// <summary>
		/// The partition mask as the number stored in the database.
		/// </summary>
		public ushort Partitions => (ushort)thisLine.partitions;

		/// <summary>
		/// Setters in this region store the value as given, without range checks or coupling.
		/// Changing the type leaves sound, delays and counters untouched, and each setter raises
		/// PropertyChanged even for an unchanged value.
		/// </summary>
		public LineType TypeO
		{
			get => thisLine.lineType;
			set { thisLine.lineType = value; OnPropertyChanged(); }
		}

		public SoundType SoundO
		{
			get => thisLine.soundType;
			set { thisLine.soundType = value; OnPropertyChanged(); }
		}

		public LineConnectionType ConnectionTypeO
		{
			get => thisLine.connectionType;
			set { thisLine.connectionType = value; OnPropertyChanged(); }
		}

		public ReacationTime ReactionTimeTypeO
		{
			get => thisLine.reactionTime;
			set { thisLine.reactionTime = value; OnPropertyChanged(); }
		}

		public bool BlockEnabled
		{
			get => thisLine.blockEnabled;
			set { thisLine.blockEnabled = value; OnPropertyChanged(); }
		}

		public bool Gong
		{
			get => thisLine.gong;
			set { thisLine.gong = value; OnPropertyChanged(); }
		}

		public bool DoubleFireVerification
		{
			get => thisLine.doubleFireVerification;
			set { thisLine.doubleFireVerification = value; OnPropertyChanged(); }
		}

		public ushort TransmissionDelay
		{
			get => thisLine.transmissionDelay;
			set { thisLine.transmissionDelay = value; OnPropertyChanged(); }
		}

		public ushort AlarmDelay
		{
			get => thisLine.alarmDelay;
			set { thisLine.alarmDelay = value; OnPropertyChanged(); }
		}

		public VerificationType VerificationO
		{
			get => thisLine.verification;
			set { thisLine.verification = value; OnPropertyChanged(); }
		}

		public ushort TriggerNum
		{
			get => thisLine.triggerNum;
			set { thisLine.triggerNum = value; OnPropertyChanged(); }
		}

		public ushort TriggerTimeNum
		{
			get => thisLine.triggerTimeNum;
			set { thisLine.triggerTimeNum = value; OnPropertyChanged(); }
		}

		public bool AllowArmNotReady
		{
			get => thisLine.allowArmNotReady;
			set { thisLine.allowArmNotReady = value; OnPropertyChanged(); }
		}

		public bool NightLine
		{
			get => thisLine.night;
			set { thisLine.night = value; OnPropertyChanged(); }
		}

		public bool ErrorTriggerEnabled
		{
			get => thisLine.errorTriggerEnabled;
			set { thisLine.errorTriggerEnabled = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Whole days of errorTriggerTime; ErrorTriggerTime holds the hours and minutes on top.
		/// </summary>
		public int ErrorTriggerDays
		{
			// Integer division keeps whole days, and the setter keeps the seconds below a day.
			// Example: 90061 s is 1 day plus 3661 s, so setting 3 days stores 3 * 86400 + 3661 =
			// 262861.
			get => (int)(thisLine.errorTriggerTime / 86400);
			set { thisLine.errorTriggerTime = (uint)(value * 86400) + thisLine.errorTriggerTime % 86400; OnPropertyChanged(); }
		}

		/// <summary>
		/// Only Hour and Minute count; seconds are dropped.
		/// </summary>
		public DateTime ErrorTriggerTime
		{
			// The time of day is returned as an offset from DateTime.MinValue, so only its Hour,
			// Minute and Second carry meaning; 3661 reads as 01:01:01.
			get => DateTime.MinValue.AddSeconds(thisLine.errorTriggerTime % 86400);
			set
			{
				// Keeps the whole days and rebuilds the rest. For example, 90061 set to 02:30
				// becomes 86400 + 9000 = 95400, losing the old 1 s. Days and time change separate
				// parts, so each setter raises only its own name.
				thisLine.errorTriggerTime = thisLine.errorTriggerTime / 86400 * 86400 + (uint)(value.Hour * 3600 + value.Minute * 60);
				OnPropertyChanged();
			}
		}

		public ushort BellCounter
		{
			get => thisLine.bellCounter;
			set { thisLine.bellCounter = value; OnPropertyChanged(); }
		}

		public ushort TransmissionCounter
		{
			get => thisLine.transmissionCounter;
			set { thisLine.transmissionCounter = value; OnPropertyChanged(); }
		}

		public bool Radio24Zone
		{
			get => thisLine.radio24Zone;
			set { thisLine.radio24Zone = value; OnPropertyChanged(); }
		}

		public RadioSensitivity RadioSensitivityTypeO
		{
			get => thisLine.radioSensitivity;
			set { thisLine.radioSensitivity = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Descriptions in enum order, the choices of the sensitivity combo box.
		/// </summary>
		public IEnumerable<string> RadioSensitivityTypes =>
			Enum.GetValues(typeof(RadioSensitivity)).Cast<RadioSensitivity>().Select(it => EnumDescription.GetDescription(it));
		#endregion

		#region Radio scan
		/// <summary>
		/// True from StartScanningLine until the scan ends (device found, refused, or the
		/// LineScanning window closes).
		/// </summary>
		public bool IsLineScanned { get; private set; }

		/// <summary>
		/// Only sets the flag; nothing is sent to the panel here. IsLineScanned raises no
		/// PropertyChanged, so readers must poll it.
		/// </summary>
		public void StartScanningLine()
		{
			IsLineScanned = true;
		}

		public void StopScanningLine()
		{
			IsLineScanned = false;
		}
		#endregion

		/// <summary>
		/// Setters raise this with the property name from CallerMemberName, or with explicit names
		/// where one field backs several properties.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
