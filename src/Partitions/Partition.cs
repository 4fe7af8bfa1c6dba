/*
 * Wraps one panel partition record in a packed, marshalled class and exposes its fields as
 * change-notifying properties. FromBytes zero-fills an unmanaged buffer, copies in up to Size
 * bytes of the received record and marshals them into the class, and ToBytes runs the same path
 * backwards. Setters write into the record immediately, so the next ToBytes carries every edit.
 * MonitoringO and the eight MonitoringN flags share one 16-bit mask and notify each other.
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

namespace AlarmConfiguration.Partitions
{
	/// <summary>
	/// One partition of the panel over its packed record.
	/// </summary>
	public class Partition : INotifyPropertyChanged
	{
		/// <summary>
		/// One bit per monitoring station (1 to 8) the partition reports to.
		/// </summary>
		[Flags]
		public enum MonitoringType : ushort
		{
			None = 0,
			Monitoring_1 = 1,
			Monitoring_2 = 2,
			Monitoring_3 = 4,
			Monitoring_4 = 8,
			Monitoring_5 = 16,
			Monitoring_6 = 32,
			Monitoring_7 = 64,
			Monitoring_8 = 128
		}

		/// <summary>
		/// Sequential with Pack = 1: 1 + 20 + 1 + 5 × 2 + 2 + 1 = 35 bytes. Times are in seconds.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisPartition
		{
			[MarshalAs(UnmanagedType.I1)] public byte num;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)] public byte[] name = new byte[Constants.CONFIG_NAME_SIZE];
			/// <summary>
			/// Marshalled as one byte: false writes 0 and true writes 1. On reading, any nonzero
			/// byte is true.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public bool active;
			/// <summary>
			/// The 30-second defaults apply only to a Partition built by new. A received record
			/// supplies its own values, and a short one leaves zeros.
			/// </summary>
			[MarshalAs(UnmanagedType.U2)] public ushort enterTime1 = 30;
			[MarshalAs(UnmanagedType.U2)] public ushort enterTime2 = 30;
			[MarshalAs(UnmanagedType.U2)] public ushort exitTime1 = 30;
			[MarshalAs(UnmanagedType.U2)] public ushort exitTime2 = 30;
			[MarshalAs(UnmanagedType.U2)] public ushort exitTimeSpecial = 30;
			/// <summary>
			/// A new partition reports to station 1 only, which is mask 1.
			/// </summary>
			[MarshalAs(UnmanagedType.I2)] public MonitoringType monitoring = MonitoringType.Monitoring_1;
			/// <summary>
			/// The last byte of the record, so a record of 34 bytes or fewer reads false here.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public bool nightModeEnabled;
		}

		private ThisPartition thisPartition = new ThisPartition();

		/// <summary>
		/// Computed once from the layout. Every buffer and copy in ToBytes and FromBytes uses it.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisPartition));

		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			var ptr = Marshal.AllocHGlobal(Size);
			// fDeleteOld is false because the freshly allocated block holds no earlier structure.
			Marshal.StructureToPtr(thisPartition, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}

		/// <summary>
		/// A short record leaves the missing tail zero; only partition 1 warns about the size.
		/// </summary>
		public static Partition FromBytes(byte[] data)
		{
			Partition partition = new Partition();
			var ptr = Marshal.AllocHGlobal(Size);
			// AllocHGlobal does not zero memory. This fill makes the bytes past a short record 0
			// instead of leftovers.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			// For example, a 30-byte record fills through exitTime2, so exitTimeSpecial, the
			// monitoring mask and nightModeEnabled read 0.
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			partition.thisPartition = Marshal.PtrToStructure<ThisPartition>(ptr);
			Marshal.FreeHGlobal(ptr);

			// Num comes from the marshalled record, so this test must follow it. Only partition 1
			// raises the modal box, giving one warning for a list of wrongly sized records.
			if (data.Length != Size && partition.Num == 1)
			{
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreePartitions),
					Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return partition;
		}

		#region Properties
		public byte Num
		{
			get => thisPartition.num;
			set { thisPartition.num = value; OnPropertyChanged(); }
		}

		public string Name
		{
			// Trims zero characters only at the ends, so the padding goes but a zero inside the
			// name stays.
			get => Encoding.UTF8.GetString(thisPartition.name).Trim('\0');
			set
			{
				// Clearing first ensures that no tail of a longer earlier name survives under a
				// shorter one.
				Array.Clear(thisPartition.name, 0, thisPartition.name.Length);
				ByteHelpers.CopyStringOrTrancuate(value, thisPartition.name, 0, thisPartition.name.Length);
				OnPropertyChanged();
			}
		}

		public bool Active
		{
			get => thisPartition.active;
			set { thisPartition.active = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The time fields store any ushort from 0 to 65535 as given, with no range check.
		/// </summary>
		public ushort EnterTime1
		{
			get => thisPartition.enterTime1;
			set { thisPartition.enterTime1 = value; OnPropertyChanged(); }
		}

		public ushort EnterTime2
		{
			get => thisPartition.enterTime2;
			set { thisPartition.enterTime2 = value; OnPropertyChanged(); }
		}

		public ushort ExitTime1
		{
			get => thisPartition.exitTime1;
			set { thisPartition.exitTime1 = value; OnPropertyChanged(); }
		}

		public ushort ExitTime2
		{
			get => thisPartition.exitTime2;
			set { thisPartition.exitTime2 = value; OnPropertyChanged(); }
		}

		public ushort ExitTimeSpecial
		{
			get => thisPartition.exitTimeSpecial;
			set { thisPartition.exitTimeSpecial = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Raw station mask. Each MonitoringN flag is derived from it,
		/// so setting it raises change for all eight.
		/// </summary>
		public MonitoringType MonitoringO
		{
			get => thisPartition.monitoring;
			set
			{
				thisPartition.monitoring = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(Monitoring1));
				OnPropertyChanged(nameof(Monitoring2));
				OnPropertyChanged(nameof(Monitoring3));
				OnPropertyChanged(nameof(Monitoring4));
				OnPropertyChanged(nameof(Monitoring5));
				OnPropertyChanged(nameof(Monitoring6));
				OnPropertyChanged(nameof(Monitoring7));
				OnPropertyChanged(nameof(Monitoring8));
			}
		}

		/// <summary>
		/// Each sets or clears only its station bit and leaves the other bits as they are.
		/// </summary>
		public bool Monitoring1 { get => (thisPartition.monitoring & MonitoringType.Monitoring_1) != 0; set => SetMonitoring(MonitoringType.Monitoring_1, value); }
		public bool Monitoring2 { get => (thisPartition.monitoring & MonitoringType.Monitoring_2) != 0; set => SetMonitoring(MonitoringType.Monitoring_2, value); }
		public bool Monitoring3 { get => (thisPartition.monitoring & MonitoringType.Monitoring_3) != 0; set => SetMonitoring(MonitoringType.Monitoring_3, value); }
		public bool Monitoring4 { get => (thisPartition.monitoring & MonitoringType.Monitoring_4) != 0; set => SetMonitoring(MonitoringType.Monitoring_4, value); }
		public bool Monitoring5 { get => (thisPartition.monitoring & MonitoringType.Monitoring_5) != 0; set => SetMonitoring(MonitoringType.Monitoring_5, value); }
		public bool Monitoring6 { get => (thisPartition.monitoring & MonitoringType.Monitoring_6) != 0; set => SetMonitoring(MonitoringType.Monitoring_6, value); }
		public bool Monitoring7 { get => (thisPartition.monitoring & MonitoringType.Monitoring_7) != 0; set => SetMonitoring(MonitoringType.Monitoring_7, value); }
		public bool Monitoring8 { get => (thisPartition.monitoring & MonitoringType.Monitoring_8) != 0; set => SetMonitoring(MonitoringType.Monitoring_8, value); }

		/// <summary>
		/// CallerMemberName supplies the calling MonitoringN name so that box refreshes along with
		/// MonitoringO. For example, clearing Monitoring1 on the default mask 1 gives 1 &amp; ~1 =
		/// 0, meaning no station, and setting Monitoring2 then gives 2.
		/// </summary>
		private void SetMonitoring(MonitoringType bit, bool value, [CallerMemberName] string propertyName = null)
		{
			if (value) thisPartition.monitoring |= bit;
			else thisPartition.monitoring &= ~bit;
			OnPropertyChanged(propertyName);
			OnPropertyChanged(nameof(MonitoringO));
		}

		public bool NightModeEnabled
		{
			get => thisPartition.nightModeEnabled;
			set { thisPartition.nightModeEnabled = value; OnPropertyChanged(); }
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
