/*
 * Holds one keypad's settings as a 22-byte packed record and converts it to and from a byte array.
 * FromBytes marshals the bytes into the nested sequential class through an unmanaged buffer, and
 * ToBytes marshals that record back out. The properties in between read and write that same record
 * instance and raise PropertyChanged so bound controls refresh. The function-key enum fixes which
 * byte value each F-key choice is stored as.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.KeyPads
{
	/// <summary>
	/// Preferences of one keypad (buttons, display, buzzer, F1 to F6) over its packed record.
	/// </summary>
	public class KeyPadOptions : INotifyPropertyChanged
	{
		/// <summary>
		/// What a function key does; stored as one byte per key.
		/// </summary>
		public enum FunctionKeys : byte
		{
			/// <summary>
			/// Values run from 0 upward in declaration order: SelectPartition1 is 3, OutputSwitch1
			/// is 11 and UserCodeProgramming is 26. The stored byte is that number, so inserting or
			/// reordering members changes what each stored byte means, and a byte outside 0 to 26
			/// is kept as an unnamed value.
			/// </summary>
			[LocalizedDescription("KeypadFunctionsUnused", typeof(Translations))] Unused = 0,
			[LocalizedDescription("KeypadFunctionsArmAll", typeof(Translations))] ArmAll,
			[LocalizedDescription("KeypadFunctionsArmNightAll", typeof(Translations))] ArmNightAll,
			[LocalizedDescription("KeypadFunctionsSelectPartition1", typeof(Translations))] SelectPartition1,
			[LocalizedDescription("KeypadFunctionsSelectPartition2", typeof(Translations))] SelectPartition2,
			[LocalizedDescription("KeypadFunctionsSelectPartition3", typeof(Translations))] SelectPartition3,
			[LocalizedDescription("KeypadFunctionsSelectPartition4", typeof(Translations))] SelectPartition4,
			[LocalizedDescription("KeypadFunctionsSelectPartition5", typeof(Translations))] SelectPartition5,
			[LocalizedDescription("KeypadFunctionsSelectPartition6", typeof(Translations))] SelectPartition6,
			[LocalizedDescription("KeypadFunctionsSelectPartition7", typeof(Translations))] SelectPartition7,
			[LocalizedDescription("KeypadFunctionsSelectPartition8", typeof(Translations))] SelectPartition8,
			[LocalizedDescription("KeypadFunctionsOutputSwitch1", typeof(Translations))] OutputSwitch1,
			[LocalizedDescription("KeypadFunctionsOutputSwitch2", typeof(Translations))] OutputSwitch2,
			[LocalizedDescription("KeypadFunctionsOutputSwitch3", typeof(Translations))] OutputSwitch3,
			[LocalizedDescription("KeypadFunctionsOutputSwitch4", typeof(Translations))] OutputSwitch4,
			[LocalizedDescription("KeypadFunctionsOutputSwitch5", typeof(Translations))] OutputSwitch5,
			[LocalizedDescription("KeypadFunctionsOutputSwitch6", typeof(Translations))] OutputSwitch6,
			[LocalizedDescription("KeypadFunctionsOutputSwitch7", typeof(Translations))] OutputSwitch7,
			[LocalizedDescription("KeypadFunctionsOutputSwitch8", typeof(Translations))] OutputSwitch8,
			[LocalizedDescription("KeypadFunctionsOutputSwitch9", typeof(Translations))] OutputSwitch9,
			[LocalizedDescription("KeypadFunctionsOutputSwitch10", typeof(Translations))] OutputSwitch10,
			[LocalizedDescription("KeypadFunctionsOutputSwitch11", typeof(Translations))] OutputSwitch11,
			[LocalizedDescription("KeypadFunctionsOutputSwitch12", typeof(Translations))] OutputSwitch12,
			[LocalizedDescription("KeypadFunctionsBlockLines", typeof(Translations))] BlockLines,
			[LocalizedDescription("KeypadFunctionsFaultsCheck", typeof(Translations))] FaultsCheck,
			[LocalizedDescription("KeypadFunctionsGongSwitch", typeof(Translations))] GongSwitch,
			[LocalizedDescription("KeypadFunctionsUserCodeProgramming", typeof(Translations))] UserCodeProgramming
		}

		/// <summary>
		/// Sequential with Pack = 1: 1 + 11 + 1 + 1 + 2 + 6 = 22 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisOptions
		{
			/// <summary>
			/// Byte offsets are num 0, the eleven bools 1 to 11, brightness 12, buzzer 13,
			/// backlightTime 14 and 15, and functions 16 to 21. backlightTime is in the machine's
			/// byte order, so 30 is 1E 00 on little-endian Windows. Each bool takes one byte.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte num;
			[MarshalAs(UnmanagedType.I1)] public bool fireButtonActive = true;
			[MarshalAs(UnmanagedType.I1)] public bool panicButtonActive = true;
			[MarshalAs(UnmanagedType.I1)] public bool medicalButtonActive = true;
			[MarshalAs(UnmanagedType.I1)] public bool showEntryTime = true;
			[MarshalAs(UnmanagedType.I1)] public bool showExitTime = true;
			[MarshalAs(UnmanagedType.I1)] public bool showPartitionState;
			[MarshalAs(UnmanagedType.I1)] public bool lcdBlanking;
			[MarshalAs(UnmanagedType.I1)] public bool ledBlanking;
			[MarshalAs(UnmanagedType.I1)] public bool acLedBlinking;
			[MarshalAs(UnmanagedType.I1)] public bool buzzerFaultDisable;
			[MarshalAs(UnmanagedType.I1)] public bool disableDuringSupervision;
			/// <summary>
			/// These starting values apply only to a record built with new KeyPadOptions().
			/// FromBytes overwrites every field from the buffer, so a zero byte gives brightness 0,
			/// not 5.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte brightness = 5;
			[MarshalAs(UnmanagedType.I1)] public byte buzzer = 5;
			/// <summary>
			/// In seconds.
			/// </summary>
			[MarshalAs(UnmanagedType.U2)] public ushort backlightTime = 30;
			/// <summary>
			/// F1 to F6; the array must stay 6 long to match SizeConst.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public FunctionKeys[] functions = new FunctionKeys[6];
		}

		/// <summary>
		/// FromBytes replaces this whole instance rather than copying field by field. A fresh one
		/// holds the defaults above: the three buttons active, entry and exit times shown,
		/// brightness and buzzer 5, backlight 30 seconds, and every key Unused.
		/// </summary>
		private ThisOptions thisOptions = new ThisOptions();

		/// <summary>
		/// Marshal.SizeOf of the packed layout, which is 22. It is computed once and used as the
		/// length of every buffer in ToBytes and FromBytes.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisOptions));

		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			// StructureToPtr needs unmanaged memory, so the record goes through a temporary
			// HGlobal buffer that is freed before returning. fDeleteOld is false because the new
			// buffer holds no earlier structure to release.
			var ptr = Marshal.AllocHGlobal(Size);
			Marshal.StructureToPtr(thisOptions, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}

		/// <summary>
		/// A short record leaves the missing tail zero; only keypad 1 warns about the size.
		/// </summary>
		public static KeyPadOptions FromBytes(byte[] data)
		{
			KeyPadOptions options = new KeyPadOptions();
			var ptr = Marshal.AllocHGlobal(Size);
			// Zeroing the whole buffer first is what makes a missing tail read as zero, and bytes
			// past Size are ignored. For example, a 16-byte record fills everything up to
			// backlightTime and leaves all six keys Unused.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			options.thisOptions = Marshal.PtrToStructure<ThisOptions>(ptr);
			Marshal.FreeHGlobal(ptr);

			// Num is the first byte just read, so an empty array gives Num 0 and no warning. A
			// wrong-sized record for any other keypad passes without a message.
			if (data.Length != Size && options.Num == 1)
			{
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeKeypadPreferences),
					Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return options;
		}

		#region Properties
		/// <summary>
		/// Each property below maps to one field of thisOptions. Setters store the value without
		/// range checks, so Brightness and Buzzer take any byte from 0 to 255, and they raise
		/// PropertyChanged even when the value is unchanged.
		/// </summary>
		public byte Num
		{
			get => thisOptions.num;
			set { thisOptions.num = value; OnPropertyChanged(); }
		}

		public bool FireButtonActive
		{
			get => thisOptions.fireButtonActive;
			set { thisOptions.fireButtonActive = value; OnPropertyChanged(); }
		}

		public bool PanicButtonActive
		{
			get => thisOptions.panicButtonActive;
			set { thisOptions.panicButtonActive = value; OnPropertyChanged(); }
		}

		public bool MedicalButtonActive
		{
			get => thisOptions.medicalButtonActive;
			set { thisOptions.medicalButtonActive = value; OnPropertyChanged(); }
		}

		public bool ShowEntryTime
		{
			get => thisOptions.showEntryTime;
			set { thisOptions.showEntryTime = value; OnPropertyChanged(); }
		}

		public bool ShowExitTime
		{
			get => thisOptions.showExitTime;
			set { thisOptions.showExitTime = value; OnPropertyChanged(); }
		}

		public bool ShowPartitionState
		{
			get => thisOptions.showPartitionState;
			set { thisOptions.showPartitionState = value; OnPropertyChanged(); }
		}

		public bool LCDBlanking
		{
			get => thisOptions.lcdBlanking;
			set { thisOptions.lcdBlanking = value; OnPropertyChanged(); }
		}

		public bool LEDBlanking
		{
			get => thisOptions.ledBlanking;
			set { thisOptions.ledBlanking = value; OnPropertyChanged(); }
		}

		public bool AC_LEDBlinking
		{
			get => thisOptions.acLedBlinking;
			set { thisOptions.acLedBlinking = value; OnPropertyChanged(); }
		}

		public bool BuzzerFaultDisable
		{
			get => thisOptions.buzzerFaultDisable;
			set { thisOptions.buzzerFaultDisable = value; OnPropertyChanged(); }
		}

		public bool DisableDuringSupervision
		{
			get => thisOptions.disableDuringSupervision;
			set { thisOptions.disableDuringSupervision = value; OnPropertyChanged(); }
		}

		public byte Brightness
		{
			get => thisOptions.brightness;
			set { thisOptions.brightness = value; OnPropertyChanged(); }
		}

		public byte Buzzer
		{
			get => thisOptions.buzzer;
			set { thisOptions.buzzer = value; OnPropertyChanged(); }
		}

		public ushort BacklightTime
		{
			get => thisOptions.backlightTime;
			set { thisOptions.backlightTime = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The record's own array: Functions[0] is F1, Functions[5] is F6.
		/// </summary>
		public FunctionKeys[] Functions => thisOptions.functions;
		#endregion

		/// <summary>
		/// Every setter raises this with its own name through CallerMemberName. Writing an element
		/// through Functions raises nothing, because the array reference never changes, yet the
		/// change still reaches the next ToBytes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The null-conditional call makes a change with no subscribers a no-op.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
