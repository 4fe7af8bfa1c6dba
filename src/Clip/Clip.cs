using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Interfaces;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Clip
{
	/// <summary>
	/// One CLIP number over its packed record: a call from Phone does to each output what its
	/// entry of ControlTypeO says.
	/// </summary>
	public class Clip : INotifyPropertyChanged
	{
		public enum ClipControlType : byte
		{
			[LocalizedDescription("ClipControlTypeNone", typeof(Translations))] None = 0,
			[LocalizedDescription("ClipControlTypeTurnOn", typeof(Translations))] TurnOn,
			[LocalizedDescription("ClipControlTypeTurnOff", typeof(Translations))] TurnOff,
			[LocalizedDescription("ClipControlTypeSwitch", typeof(Translations))] Switch
		}

		/// <summary>
		/// Sequential with Pack = 1: 1 + 20 + 1 + 19 = 41 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private class ThisClip
		{
			[MarshalAs(UnmanagedType.I1)] public byte num;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_PHONE_SIZE)] public byte[] phone = new byte[Constants.CONFIG_PHONE_SIZE];
			[MarshalAs(UnmanagedType.I1)] public bool active;
			/// <summary>
			/// One action per output, index 0 for output 1.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_OUTPUT_NUM)] public ClipControlType[] controlTypes = new ClipControlType[Constants.CONFIG_OUTPUT_NUM];
		}

		private ThisClip thisClip = new ThisClip();

		public static int Size { get; } = Marshal.SizeOf(typeof(ThisClip));

		public byte[] ToBytes()
		{
			byte[] destination = new byte[Size];
			var ptr = Marshal.AllocHGlobal(Size);
			Marshal.StructureToPtr(thisClip, ptr, false);
			Marshal.Copy(ptr, destination, 0, Size);
			Marshal.FreeHGlobal(ptr);
			return destination;
		}

		/// <summary>
		/// A short record leaves the missing tail zero; only CLIP 1 warns about the size.
		/// </summary>
		public static Clip FromBytes(byte[] data)
		{
			Clip clip = new Clip();
			var ptr = Marshal.AllocHGlobal(Size);
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
			clip.thisClip = Marshal.PtrToStructure<ThisClip>(ptr);
			Marshal.FreeHGlobal(ptr);

			if (data.Length != Size && clip.Num == 1)
			{
				MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeUsersClip),
					Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return clip;
		}

		#region Properties
		public byte Num
		{
			get => thisClip.num;
			set { thisClip.num = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The number without its zero padding.
		/// </summary>
		public string Phone
		{
			get => Encoding.UTF8.GetString(thisClip.phone).Trim((char)0);
			set
			{
				Array.Clear(thisClip.phone, 0, thisClip.phone.Length);
				ByteHelpers.CopyStringOrTrancuate(value, thisClip.phone, 0, thisClip.phone.Length);
				OnPropertyChanged();
			}
		}

		public bool Active
		{
			get => thisClip.active;
			set { thisClip.active = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The record's own array of 19 actions, one per output.
		/// </summary>
		public ClipControlType[] ControlTypeO => thisClip.controlTypes;
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
