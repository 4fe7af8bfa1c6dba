/*
 * Keeps one expander's settings in a one-byte-packed structure so the object can be turned into,
 * and rebuilt from, a fixed-length byte block with Marshal. ToBytes copies the structure out
 * through unmanaged memory, while FromBytes zero-fills a buffer, copies the input in and reads the
 * structure back. The properties read and write the structure's fields directly and raise
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Expanders
{
	public class Expander : INotifyPropertyChanged
	{
		/// <summary>
		/// Field order and Pack = 1 fix the byte layout: one number byte, CONFIG_NAME_SIZE name
		/// bytes, then one byte for the flag, with no padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisExpander
		{
			[MarshalAs(UnmanagedType.I1)]
			public byte num;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)]
			public byte[] name;

			[MarshalAs(UnmanagedType.I1)]
			public bool impulsePowerSupply;
			public ThisExpander()
			{
				// ByValArray marshaling needs the array to have exactly SizeConst elements, so it
				// is allocated at full length.
				name = new byte[Constants.CONFIG_NAME_SIZE];
			}
		}

		private ThisExpander thisExpander = new ThisExpander();

		public Expander(){
		}

		public byte[] ToBytes()
		{
			var dataArray = new byte[Size];
			Array.Clear(dataArray, 0, Size);
			IntPtr ptr = Marshal.AllocHGlobal(Size);
			Marshal.StructureToPtr(thisExpander, ptr, false);
			Marshal.Copy(ptr, dataArray, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return dataArray;
		}

		public static Expander FromBytes(byte[] data)
		{
			Expander expander = new Expander();
			IntPtr ptr = Marshal.AllocHGlobal(Size);
			// Zeroing first means short input leaves trailing fields zero; for example, data one
			// byte short reads ImpulsePowerSupply as false, while bytes beyond Size are ignored.
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			expander.thisExpander = (ThisExpander)Marshal.PtrToStructure(ptr, typeof(ThisExpander));
			Marshal.FreeHGlobal(ptr);
			// A length mismatch is reported only when the parsed number is 1, through a modal
			// message box.
			if (data.Length != Size && expander.Num == 1)
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeExpanders), Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			return expander;
		}

		public Expander(byte num, string name) 
		{
			this.Num = num;
			this.Name = name;
		}

		public byte Num
		{
			get { return thisExpander.num; }
			set
			{
				thisExpander.num = value;
				OnPropertyChanged("Num");
			}
		}
		public string Name
		{
			// The name without its zero padding.
			get { return Encoding.UTF8.GetString(thisExpander.name).Trim('\0'); }
			set
			{
				// Clearing first keeps no bytes of a longer previous name behind the new one.
				int NameArrayMaxLength = thisExpander.name.Length;
				Array.Clear(thisExpander.name, 0, NameArrayMaxLength);
				// Truncation is by characters and then by bytes: with a 16-byte field, 16 two-byte
				// UTF-8 characters give 32 bytes, of which only the first 16 are kept. A null
				// value throws.
				string truncatedName = value.Substring(0, Math.Min(value.Length, NameArrayMaxLength));
				byte[] nameBytes = Encoding.UTF8.GetBytes(truncatedName);
				Array.Copy(nameBytes, thisExpander.name, Math.Min(nameBytes.Length, NameArrayMaxLength));
				OnPropertyChanged("Name");
			}
		}
		public bool ImpulsePowerSupply
		{
			get { return thisExpander.impulsePowerSupply; }
			set
			{
				thisExpander.impulsePowerSupply = value;
				OnPropertyChanged("ImpulsePowerSupply");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Computed once from the marshaled layout, so it equals the number, name and flag bytes
		/// together.
		/// </summary>
		public static int Size { get; } = Marshal.SizeOf(typeof(ThisExpander));
	}
}
