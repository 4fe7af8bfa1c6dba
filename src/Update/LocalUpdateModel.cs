using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AlarmConfiguration.Annotations;

namespace AlarmConfiguration.Update
{
	/// <summary>
	/// State shown on the local update page (panel serial number and system block) and the
	/// splitting of a firmware file into COMMAND_UPDATE_SEND data for the update window.
	/// </summary>
	public class LocalUpdateModel : INotifyPropertyChanged
	{
		private static readonly Lazy<LocalUpdateModel> _instance = new Lazy<LocalUpdateModel>(() => new LocalUpdateModel());

		public static LocalUpdateModel Instance => _instance.Value;

		/// <summary>
		/// Firmware bytes carried by one COMMAND_UPDATE_SEND frame.
		/// </summary>
		public const int ChunkSize = 256;

		private LocalUpdateModel() { }

		#region Block
		private ulong _block;

		/// <summary>
		/// The panel's block time in seconds since 1970 (COMMAND_BLOCK_SYSTEM_GET/SET); zero means
		/// no block is set.
		/// </summary>
		public ulong Block => _block;

		public bool Blocked => _block != 0 && BlockSince <= DateTime.Now;

		public DateTime? BlockSince => _block == 0 ? (DateTime?)null : DateTimeOffset.FromUnixTimeSeconds((long)_block).LocalDateTime;

		public void BlockSet(ulong block)
		{
			_block = block;
			OnPropertyChanged(nameof(Block));
			OnPropertyChanged(nameof(Blocked));
			OnPropertyChanged(nameof(BlockSince));
		}
		#endregion

		#region SerialNumber
		private string _serialNumber = "";

		public string SerialNumber
		{
			get { return _serialNumber; }
			set
			{
				if (value == _serialNumber)
					return;
				_serialNumber = value;
				OnPropertyChanged();
			}
		}
		#endregion

		#region Update
		/// <summary>
		/// COMMAND_UPDATE_START data: the module type (see DiagnosticSpecialValues) and the file
		/// size as a 32-bit value.
		/// </summary>
		public static byte[] UpdateStartData(int type, int fileSize)
		{
			var data = new byte[5];
			data[0] = (byte)type;
			Array.Copy(BitConverter.GetBytes((uint)fileSize), 0, data, 1, 4);
			return data;
		}

		/// <summary>
		/// The file in order, ChunkSize bytes per COMMAND_UPDATE_SEND frame; the last piece holds
		/// the rest.
		/// </summary>
		public static List<byte[]> UpdateChunks(byte[] file)
		{
			var chunks = new List<byte[]>();
			for (int offset = 0; offset < file.Length; offset += ChunkSize)
			{
				var chunk = new byte[Math.Min(ChunkSize, file.Length - offset)];
				Array.Copy(file, offset, chunk, 0, chunk.Length);
				chunks.Add(chunk);
			}
			return chunks;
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
