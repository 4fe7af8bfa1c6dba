/*
 * Holds one keypad's configuration as a byte-packed record that ToBytes and FromBytes convert to
 * and from the device format, and exposes its fields as change-notifying properties for data
 * binding. Partition membership lives in one flag word, which eight bool properties read and write
 * bit by bit. Each partition's exit time is offered both as the enum and as its localized
 * description. Separate PartitionsEnabled flags start from the system's partition settings and
 * follow them through the PartitionActiveChanged event that both constructors subscribe to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Converter;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.KeyPads
{
	public class KeyPad : INotifyPropertyChanged
	{
		/// <summary>
		/// Each partition has its own bit, so any set of the eight partitions fits in the 16-bit
		/// field; for example, Partition_1 | Partition_3 is 5.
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
		/// Stored as one byte per partition. Each value carries the translation key whose text the
		/// string exit-time properties show and match against.
		/// </summary>
		public enum ExitTimeNum : byte
		{
			[LocalizedDescription("KeypadExitTime1", typeof(Translations))]
			ExitTime1 = 0,
			[LocalizedDescription("KeypadExitTime2", typeof(Translations))]
			ExitTime2
		}

		/// <summary>
		/// Field order and Pack = 1 fix the device layout: num (1 byte), name (CONFIG_NAME_SIZE
		/// bytes), partitions (2), buzzerAsBell and gongEnabled (1 each, since I1 makes each bool
		/// one byte), then eight exit times (1 each). Size is therefore CONFIG_NAME_SIZE + 13, with
		/// no padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisKeypad
		{
			[MarshalAs(UnmanagedType.I1)] public byte num;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)] public byte[] name;
			[MarshalAs(UnmanagedType.I2)] public Partition partitions;
			/// <summary>
			/// Defaults to true for a new keypad; FromBytes overwrites it with the stored byte.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public bool buzzerAsBell = true;
			[MarshalAs(UnmanagedType.I1)] public bool gongEnabled;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_1_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_2_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_3_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_4_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_5_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_6_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_7_exitTime;
			[MarshalAs(UnmanagedType.I1)] public ExitTimeNum partition_8_exitTime;

			public ThisKeypad()
			{
				// Allocated at the declared SizeConst so that the Name setter can clear and fill
				// it in place.
				name = new byte[Constants.CONFIG_NAME_SIZE];
			}
		}

		/// <summary>
		/// The single store behind every property; FromBytes replaces it as a whole.
		/// </summary>
		private ThisKeypad thisKeypad = new ThisKeypad();

		public int SoundLevelMinimum { get; set; }
		public int SoundLevelMaximum { get; set; } = 5;

		/// <summary>
		/// Setting the whole flag word also notifies all eight bool views, since each of them reads
		/// one bit of it.
		/// </summary>
		public Partition PartitionO
		{
			get => thisKeypad.partitions;
			set
			{
				thisKeypad.partitions = value;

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
		public bool Partition1
		{
			// Tests one bit: with partitions at 5, Partition1 and Partition3 read true and
			// Partition2 reads false.
			get => (thisKeypad.partitions & Partition.Partition_1) != Partition.None;
			set
			{
				// Sets or clears only this bit. For example, setting Partition2 on 5 gives 7, and
				// clearing Partition1 on 5 gives 4.
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_1;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_1;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 2.
		/// </summary>
		public bool Partition2
		{
			get => (thisKeypad.partitions & Partition.Partition_2) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_2;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_2;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 4.
		/// </summary>
		public bool Partition3
		{
			get => (thisKeypad.partitions & Partition.Partition_3) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_3;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_3;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 8.
		/// </summary>
		public bool Partition4
		{
			get => (thisKeypad.partitions & Partition.Partition_4) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_4;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_4;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 16.
		/// </summary>
		public bool Partition5
		{
			get => (thisKeypad.partitions & Partition.Partition_5) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_5;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_5;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 32.
		/// </summary>
		public bool Partition6
		{
			get => (thisKeypad.partitions & Partition.Partition_6) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_6;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_6;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 64.
		/// </summary>
		public bool Partition7
		{
			get => (thisKeypad.partitions & Partition.Partition_7) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_7;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_7;
				}
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as Partition1, on bit value 128.
		/// </summary>
		public bool Partition8
		{
			get => (thisKeypad.partitions & Partition.Partition_8) != Partition.None;
			set
			{
				if (value)
				{
					thisKeypad.partitions |= Partition.Partition_8;
				}
				else
				{
					thisKeypad.partitions &= ~Partition.Partition_8;
				}
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Each flag is a snapshot of a partition's Active setting taken when the keypad is built,
		/// with index 0 for partition 1. These initializers run before either constructor body, so
		/// PartitionsSettings must already hold at least eight entries. As auto-properties they
		/// raise no change notification themselves; PartitionActiveChanged does that.
		/// </summary>
		public bool PartitionsEnabled_1 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[0].Active;
		public bool PartitionsEnabled_2 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[1].Active;
		public bool PartitionsEnabled_3 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[2].Active;
		public bool PartitionsEnabled_4 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[3].Active;
		public bool PartitionsEnabled_5 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[4].Active;
		public bool PartitionsEnabled_6 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[5].Active;
		public bool PartitionsEnabled_7 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[6].Active;
		public bool PartitionsEnabled_8 { get; set; } = SystemLoaded.System.Instance.PartitionsSettings[7].Active;

		public KeyPad()
		{
			// Keeps the PartitionsEnabled flags in step with later changes to which partitions are
			// active.
			SystemLoaded.System.Instance.PartitionActiveChanged += PartitionActiveChanged;
		}

		/// <summary>
		/// Marshals the record into unmanaged memory and copies it back out, giving exactly Size
		/// bytes in the packed layout.
		/// </summary>
		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			Array.Clear(destination, 0, Size);
			var ptr = Marshal.AllocHGlobal(Size);
			// Passes false because the buffer is freshly allocated and holds no earlier structure
			// to release.
			Marshal.StructureToPtr(this.thisKeypad, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}
		/// <summary>
		/// Builds a keypad from device bytes. The parameterless constructor subscribes it to
		/// partition changes before its record is replaced.
		/// </summary>
		public static KeyPad FromBytes(byte[] data)
		{
			KeyPad keypad = new KeyPad();
			var ptr = Marshal.AllocHGlobal(Size);
			// Zeroing the buffer first means short input leaves the missing trailing fields at 0
			// (for example, exit times read as ExitTime1 and the bools as false). Input longer
			// than Size is cut at Size.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			keypad.thisKeypad = Marshal.PtrToStructure<ThisKeypad>(ptr);
			Marshal.FreeHGlobal(ptr);

			// A size mismatch still returns the decoded keypad. The warning shows only when the
			// decoded number is 1, so it never shows for empty data, where Num decodes as 0.
			if (data.Length != Size)
			{
				if (keypad.Num == 1)
				{
					MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeKeypads),
									Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
				}
			}

			return keypad;
		}

		/// <summary>
		/// Builds a new keypad with the given number and name; keypad 1 starts out assigned to
		/// partition 1.
		/// </summary>
		public KeyPad(byte num, string name)
		{
			this.Num = num;
			// Goes through the Name setter, which clears the field and cuts the name to fit it.
			this.Name = name;

			SystemLoaded.System.Instance.PartitionActiveChanged += PartitionActiveChanged;
			if (Num == 1)
			{
				Partition1 = true;
			}
		}

		public byte Num
		{
			get => thisKeypad.num;
			set
			{
				thisKeypad.num = value;
				OnPropertyChanged();
			}
		}

		public string Name
		{
			// The name without its zero padding.
			get => Encoding.UTF8.GetString(thisKeypad.name).Trim('\0');
			set
			{
				// Clearing the whole field first leaves zero padding after a shorter name, and the
				// getter trims that padding off.
				int size = thisKeypad.name.Length;
				Array.Clear(thisKeypad.name, 0, size);
				// Cuts the name to at most size characters before encoding. This bounds the byte
				// count only for one-byte characters; the byte cut below handles the rest.
				string valueTrunc = value.Substring(0, Math.Min(value.Length, size));
				byte[] nameBytes = Encoding.UTF8.GetBytes(valueTrunc);
				// The byte cut backs off to the start of a character, so none is stored in half.
				int count = Math.Min(nameBytes.Length, size);
				while (count < nameBytes.Length && (nameBytes[count] & 0xC0) == 0x80) count--;
				// Worked case with size 16 and six three-byte characters: they encode to 18 bytes,
				// and count starts at 16. Byte 16 is a continuation byte, so count drops to 15,
				// and five whole characters are stored.
				Array.Copy(nameBytes, thisKeypad.name, count);
				OnPropertyChanged();
			}
		}

		public bool BuzzerAsBell
		{
			get => thisKeypad.buzzerAsBell;
			set
			{
				thisKeypad.buzzerAsBell = value;
				OnPropertyChanged();
			}
		}

		public bool GongEnabled
		{
			get => thisKeypad.gongEnabled;
			set
			{
				thisKeypad.gongEnabled = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The enum view of partition 1's exit time. Setting it also notifies the string view,
		/// which reads the same byte.
		/// </summary>
		public ExitTimeNum ExitTimePartition1O
		{
			get => thisKeypad.partition_1_exitTime;
			set
			{
				thisKeypad.partition_1_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition1));
			}
		}
		public string ExitTimePartition1
		{
			// Shows the localized description of the stored value.
			get => EnumDescription.GetDescription(thisKeypad.partition_1_exitTime);
			set
			{
				// Finds the enum value whose description equals the given text. If none matches,
				// the stored value stays as it was, but both names are still raised.
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_1_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition1O));
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Partitions 2 to 8 repeat partition 1's pair of string and enum views, each on its own
		/// byte.
		/// </summary>
		public string ExitTimePartition2
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_2_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_2_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition2O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition2O
		{
			get => thisKeypad.partition_2_exitTime;
			set
			{
				thisKeypad.partition_2_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition2));
			}
		}

		public string ExitTimePartition3
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_3_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_3_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition3O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition3O
		{
			get => thisKeypad.partition_3_exitTime;
			set
			{
				thisKeypad.partition_3_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition3));
			}
		}
		public string ExitTimePartition4
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_4_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_4_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition4O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition4O
		{
			get => thisKeypad.partition_4_exitTime;
			set
			{
				thisKeypad.partition_4_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition4));
			}
		}

		public string ExitTimePartition5
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_5_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_5_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition5O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition5O
		{
			get => thisKeypad.partition_5_exitTime;
			set
			{
				thisKeypad.partition_5_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition5));
			}
		}
		public string ExitTimePartition6
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_6_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_6_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition6O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition6O
		{
			get => thisKeypad.partition_6_exitTime;
			set
			{
				thisKeypad.partition_6_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition6));
			}
		}
		public string ExitTimePartition7
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_7_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_7_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition7O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition7O
		{
			get => thisKeypad.partition_7_exitTime;
			set
			{
				thisKeypad.partition_7_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition7));
			}
		}
		public string ExitTimePartition8
		{
			get => EnumDescription.GetDescription(thisKeypad.partition_8_exitTime);
			set
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					string desc = EnumDescription.GetDescription(it);
					if (desc == value)
					{
						thisKeypad.partition_8_exitTime = it;
						break;
					}
				}
				OnPropertyChanged(nameof(ExitTimePartition8O));
				OnPropertyChanged();
			}
		}
		public ExitTimeNum ExitTimePartition8O
		{
			get => thisKeypad.partition_8_exitTime;
			set
			{
				thisKeypad.partition_8_exitTime = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(ExitTimePartition8));
			}
		}

		/// <summary>
		/// Gives the description of every ExitTimeNum value in enum order; these are the same texts
		/// the string setters compare against.
		/// </summary>
		public static IEnumerable<string> ExitTimeNumStrings
		{
			get
			{
				foreach (ExitTimeNum it in Enum.GetValues(typeof(ExitTimeNum)).Cast<ExitTimeNum>())
				{
					yield return EnumDescription.GetDescription(it);
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// When a setter calls this with no argument, CallerMemberName supplies that property's
		/// name.
		/// </summary>
		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Computed once from the marshalled layout of ThisKeypad; ToBytes and FromBytes size every
		/// buffer by it.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisKeypad));

		/// <summary>
		/// Maps the event's zero-based partition number to the matching PartitionsEnabled flag, so
		/// Num 0 updates PartitionsEnabled_1. Numbers outside 0 to 7 are ignored.
		/// </summary>
		private void PartitionActiveChanged(object sender, SystemLoaded.System.PartitionActive e)
		{
			switch (e.Num)
			{
				case 0:
					PartitionsEnabled_1 = e.Active;
					// Raised by hand because the auto-property setter does not notify.
					OnPropertyChanged(nameof(PartitionsEnabled_1));
					break;
				case 1:
					PartitionsEnabled_2 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_2));
					break;
				case 2:
					PartitionsEnabled_3 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_3));
					break;
				case 3:
					PartitionsEnabled_4 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_4));
					break;
				case 4:
					PartitionsEnabled_5 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_5));
					break;
				case 5:
					PartitionsEnabled_6 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_6));
					break;
				case 6:
					PartitionsEnabled_7 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_7));
					break;
				case 7:
					PartitionsEnabled_8 = e.Active;
					OnPropertyChanged(nameof(PartitionsEnabled_8));
					break;
			}
		}
	}
}
