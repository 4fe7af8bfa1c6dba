/*
 * Holds one panel user in a byte-packed private record and exposes each field as a bindable
 * property that raises change notifications. FromBytes marshals a received record into that
 * private class and ToBytes marshals it back, both using the one Size taken from the layout.
 * Partitions and days are bit masks with both a raw property and one bool per bit, and setting
 * either side notifies the other so bound controls stay in step. Name and Code live in fixed byte
 * arrays and are read back with zero bytes trimmed from the ends.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Interfaces;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Users
{
	/// <summary>
	/// One user of the panel over its packed record: code, partitions, permissions and the
	/// optional schedule (TimeEnabled, DaysO, TimeFrom to TimeTo).
	/// </summary>
	public class User : INotifyPropertyChanged
	{
		/// <summary>
		/// One bit per partition, so partitions 1 and 3 are stored as 1 | 4 = 5.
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
		/// The days on which the schedule lets the user in.
		/// </summary>
		[Flags]
		public enum Days : byte
		{
			None = 0,
			/// <summary>
			/// Day bits combine the same way, e.g. Monday and Friday give 1 | 16 = 17.
			/// </summary>
			Monday = 1,
			Tuesday = 2,
			Wednesday = 4,
			Thursday = 8,
			Friday = 16,
			Saturday = 32,
			Sunday = 64
		}

		/// <summary>
		/// Sequential with Pack = 1: 1 + 20 + 2 + 9 + 1 + 1 + 4 + 8 = 46 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisUser
		{
			/// <summary>
			/// FromBytes reads this byte to decide whether to warn about a record of the wrong
			/// size.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte num;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)] public byte[] name = new byte[Constants.CONFIG_NAME_SIZE];
			/// <summary>
			/// Marshaled as a two-byte integer, matching the enum's ushort base.
			/// </summary>
			[MarshalAs(UnmanagedType.I2)] public Partition partitions;
			/// <summary>
			/// Digits of the code, zero padded; an empty code means the user has none.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_CODE_SIZE)] public byte[] code = new byte[Constants.CONFIG_CODE_SIZE];
			/// <summary>
			/// I1 stores each bool as one byte instead of the default four-byte BOOL, which keeps
			/// every flag at one byte in the packed record.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public bool timeEnabled;
			[MarshalAs(UnmanagedType.I1)] public Days days;
			[MarshalAs(UnmanagedType.I1)] public byte timeFromHour;
			[MarshalAs(UnmanagedType.I1)] public byte timeFromMinute;
			/// <summary>
			/// With the start at 00:00, this end of 23:59 makes a new user's schedule cover the
			/// whole day; these defaults apply only to new User(), since FromBytes replaces the
			/// record with the received bytes.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public byte timeToHour = 23;
			[MarshalAs(UnmanagedType.I1)] public byte timeToMinute = 59;
			[MarshalAs(UnmanagedType.I1)] public bool active;
			[MarshalAs(UnmanagedType.I1)] public bool armPermissions = true;
			[MarshalAs(UnmanagedType.I1)] public bool disarmPermissions = true;
			[MarshalAs(UnmanagedType.I1)] public bool lineBlockingPermissions;
			[MarshalAs(UnmanagedType.I1)] public bool mobileApplicationAccess;
			[MarshalAs(UnmanagedType.I1)] public bool outputControlPermissions;
			[MarshalAs(UnmanagedType.I1)] public bool supervisorCode;
			[MarshalAs(UnmanagedType.I1)] public bool keeperCode;
		}

		private ThisUser thisUser = new ThisUser();

		/// <summary>
		/// Computed from the marshaled layout, so it counts the packed bytes and not the managed
		/// object's size.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisUser));

		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			var ptr = Marshal.AllocHGlobal(Size);
			// The buffer is fresh, so there is no old content to release first (fDeleteOld false).
			Marshal.StructureToPtr(thisUser, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}

		/// <summary>
		/// A short record leaves the missing tail zero; only user 1 warns about the size.
		/// </summary>
		public static User FromBytes(byte[] data)
		{
			User user = new User();
			var ptr = Marshal.AllocHGlobal(Size);
			// The buffer is zeroed before the copy, so a 40-byte record leaves bytes 40 to 45 zero
			// and the trailing flags false; bytes beyond Size in a longer record are ignored.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			user.thisUser = Marshal.PtrToStructure<ThisUser>(ptr);
			Marshal.FreeHGlobal(ptr);

			// Checked after unmarshalling because Num comes from the record itself; a wrongly
			// sized record of any other user number raises no warning.
			if (data.Length != Size && user.Num == 1)
			{
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeUsers),
					Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return user;
		}

		#region Properties
		public byte Num
		{
			get => thisUser.num;
			set { thisUser.num = value; OnPropertyChanged(); }
		}

		public string Name
		{
			// Trim removes zero characters only at the ends, so the zero padding after a short
			// name is dropped.
			get => Encoding.UTF8.GetString(thisUser.name).Trim((char)0);
			set
			{
				// Cleared first so a shorter name does not keep bytes of the previous, longer one.
				Array.Clear(thisUser.name, 0, thisUser.name.Length);
				ByteHelpers.CopyStringOrTrancuate(value, thisUser.name, 0, thisUser.name.Length);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Raw mask; each PartitionN flag is derived from it, so setting it raises change for all
		/// eight.
		/// </summary>
		public Partition PartitionO
		{
			get => thisUser.partitions;
			set
			{
				thisUser.partitions = value;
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
		public bool Partition1 { get => (thisUser.partitions & Partition.Partition_1) != 0; set => SetPartition(Partition.Partition_1, value); }
		public bool Partition2 { get => (thisUser.partitions & Partition.Partition_2) != 0; set => SetPartition(Partition.Partition_2, value); }
		public bool Partition3 { get => (thisUser.partitions & Partition.Partition_3) != 0; set => SetPartition(Partition.Partition_3, value); }
		public bool Partition4 { get => (thisUser.partitions & Partition.Partition_4) != 0; set => SetPartition(Partition.Partition_4, value); }
		public bool Partition5 { get => (thisUser.partitions & Partition.Partition_5) != 0; set => SetPartition(Partition.Partition_5, value); }
		public bool Partition6 { get => (thisUser.partitions & Partition.Partition_6) != 0; set => SetPartition(Partition.Partition_6, value); }
		public bool Partition7 { get => (thisUser.partitions & Partition.Partition_7) != 0; set => SetPartition(Partition.Partition_7, value); }
		public bool Partition8 { get => (thisUser.partitions & Partition.Partition_8) != 0; set => SetPartition(Partition.Partition_8, value); }

		private void SetPartition(Partition bit, bool value, [CallerMemberName] string propertyName = null)
		{
			// E.g. with partitions 5, clearing Partition_3 (4) leaves 1, while setting it again
			// gives 5.
			if (value) thisUser.partitions |= bit;
			else thisUser.partitions &= ~bit;
			// propertyName is the calling PartitionN setter, filled in by CallerMemberName, so
			// both that flag and the raw mask notify.
			OnPropertyChanged(propertyName);
			OnPropertyChanged(nameof(PartitionO));
		}

		/// <summary>
		/// The code without its zero padding, as UsersGeneral returns its codes.
		/// </summary>
		public string Code
		{
			// Decoded as UTF-8 over the whole array, then stripped of the zero padding at the
			// ends.
			get => Encoding.UTF8.GetString(thisUser.code).Trim((char)0);
			set
			{
				// Cleared for the same reason as Name, so a shorter code leaves no digits of the
				// old one.
				Array.Clear(thisUser.code, 0, thisUser.code.Length);
				ByteHelpers.CopyStringOrTrancuate(value, thisUser.code, 0, thisUser.code.Length);
				OnPropertyChanged();
			}
		}

		public bool TimeEnabled
		{
			get => thisUser.timeEnabled;
			set { thisUser.timeEnabled = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Raw day mask. Each day flag is derived from it,
		/// so setting it raises change for all seven.
		/// </summary>
		public Days DaysO
		{
			get => thisUser.days;
			set
			{
				thisUser.days = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(Monday));
				OnPropertyChanged(nameof(Tuesday));
				OnPropertyChanged(nameof(Wednesday));
				OnPropertyChanged(nameof(Thursday));
				OnPropertyChanged(nameof(Friday));
				OnPropertyChanged(nameof(Saturday));
				OnPropertyChanged(nameof(Sunday));
			}
		}

		/// <summary>
		/// Each sets or clears only its day bit and leaves the other bits as they are.
		/// </summary>
		public bool Monday { get => (thisUser.days & Days.Monday) != 0; set => SetDay(Days.Monday, value); }
		public bool Tuesday { get => (thisUser.days & Days.Tuesday) != 0; set => SetDay(Days.Tuesday, value); }
		public bool Wednesday { get => (thisUser.days & Days.Wednesday) != 0; set => SetDay(Days.Wednesday, value); }
		public bool Thursday { get => (thisUser.days & Days.Thursday) != 0; set => SetDay(Days.Thursday, value); }
		public bool Friday { get => (thisUser.days & Days.Friday) != 0; set => SetDay(Days.Friday, value); }
		public bool Saturday { get => (thisUser.days & Days.Saturday) != 0; set => SetDay(Days.Saturday, value); }
		public bool Sunday { get => (thisUser.days & Days.Sunday) != 0; set => SetDay(Days.Sunday, value); }

		private void SetDay(Days bit, bool value, [CallerMemberName] string propertyName = null)
		{
			// Same bit handling as SetPartition, e.g. days 17 with Friday cleared gives 1.
			if (value) thisUser.days |= bit;
			else thisUser.days &= ~bit;
			OnPropertyChanged(propertyName);
			OnPropertyChanged(nameof(DaysO));
		}

		/// <summary>
		/// Only Hour and Minute are kept, on DateTime.MinValue.
		/// </summary>
		public DateTime TimeFrom
		{
			// E.g. 7 and 30 in the record give 07:30 on DateTime.MinValue.
			get => DateTime.MinValue.Add(new TimeSpan(thisUser.timeFromHour, thisUser.timeFromMinute, 0));
			set
			{
				// Hour is 0 to 23 and Minute 0 to 59, so the byte casts never overflow; the date
				// and seconds of the value are dropped.
				thisUser.timeFromHour = (byte)value.Hour;
				thisUser.timeFromMinute = (byte)value.Minute;
				OnPropertyChanged();
			}
		}

		public DateTime TimeTo
		{
			// Read the same way as TimeFrom, so a new user shows 23:59 here.
			get => DateTime.MinValue.Add(new TimeSpan(thisUser.timeToHour, thisUser.timeToMinute, 0));
			set
			{
				thisUser.timeToHour = (byte)value.Hour;
				thisUser.timeToMinute = (byte)value.Minute;
				OnPropertyChanged();
			}
		}

		public bool Active
		{
			get => thisUser.active;
			set { thisUser.active = value; OnPropertyChanged(); }
		}

		public bool ArmPermissions
		{
			get => thisUser.armPermissions;
			set { thisUser.armPermissions = value; OnPropertyChanged(); }
		}

		public bool DisarmPermissions
		{
			get => thisUser.disarmPermissions;
			set { thisUser.disarmPermissions = value; OnPropertyChanged(); }
		}

		public bool LineBlockingPermissions
		{
			get => thisUser.lineBlockingPermissions;
			set { thisUser.lineBlockingPermissions = value; OnPropertyChanged(); }
		}

		public bool MobileApplicationAccess
		{
			get => thisUser.mobileApplicationAccess;
			set { thisUser.mobileApplicationAccess = value; OnPropertyChanged(); }
		}

		public bool OutputControlPermissions
		{
			get => thisUser.outputControlPermissions;
			set { thisUser.outputControlPermissions = value; OnPropertyChanged(); }
		}

		public bool SupervisorCode
		{
			get => thisUser.supervisorCode;
			set { thisUser.supervisorCode = value; OnPropertyChanged(); }
		}

		public bool KeeperCode
		{
			get => thisUser.keeperCode;
			set { thisUser.keeperCode = value; OnPropertyChanged(); }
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
