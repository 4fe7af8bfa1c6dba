using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Structs;
using Microsoft.Win32;

namespace AlarmConfiguration.Update
{
	/// <summary>
	/// Sends a firmware file to one module over the local link: COMMAND_UPDATE_START, then one
	/// COMMAND_UPDATE_SEND per chunk, each sent after the panel's answer to the previous frame,
	/// then COMMAND_UPDATE_FINNISHED. The Parse* methods are called by Parser on the link's thread.
	/// </summary>
	public partial class UpdateWindow : Window
	{
		/// <summary>
		/// Module type as DiagnosticSpecialValues builds it: 0 master, 0x10 | n expander,
		/// 0x20 | n keypad, 0x40 | n RF module (n counted from zero).
		/// </summary>
		private readonly int _type;
		private List<byte[]> _chunks;
		private int _sent;

		public UpdateWindow(int type)
		{
			InitializeComponent();
			_type = type;
			// Numbered from one, as the diagnostic module list names them.
			int num = (type & 0x0F) + 1;
			string module = type == 0 ? Translations.UpdateWindowMaster
				: (type & 0x10) != 0 ? $"{Translations.UpdateWindowExpander} {num}"
				: (type & 0x20) != 0 ? $"{Translations.UpdateWindowManipulator} {num}"
				: string.Format(Translations.DiagnosticModuleModuleRF, num);
			Title = $"{Translations.UpdateWindowTitle}: {module}";
		}

		private void Browse_Clicked(object sender, RoutedEventArgs e)
		{
			var dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == true)
			{
				FileTextBox.Text = dialog.FileName;
			}
		}

		private void Start_Clicked(object sender, RoutedEventArgs e)
		{
			byte[] file;
			try
			{
				file = File.ReadAllBytes(FileTextBox.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Translations.UpdateWindowErrorStartTitle, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			_chunks = LocalUpdateModel.UpdateChunks(file);
			_sent = 0;
			StartButton.IsEnabled = false;
			UpdateProgress.Maximum = _chunks.Count;
			UpdateProgress.Value = 0;
			UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_UPDATE_START, LocalUpdateModel.UpdateStartData(_type, file.Length));
		}

		public void ParseStart(UpdateErrors errors)
		{
			if (errors != UpdateErrors.NoError)
			{
				Stop(Translations.UpdateWindowErrorStartText, Translations.UpdateWindowErrorStartTitle, MessageBoxImage.Error);
				return;
			}
			SendNext();
		}

		public void ParseSend(UpdateErrors errors)
		{
			if (errors != UpdateErrors.NoError)
			{
				Stop(Translations.UpdateWindowErrorCRCText, Translations.UpdateWindowErrorCRCTitle, MessageBoxImage.Error);
				return;
			}
			_sent++;
			Dispatcher.Invoke(() => UpdateProgress.Value = _sent);
			SendNext();
		}

		public void ParseFinished(UpdateErrors errors)
		{
			if (errors != UpdateErrors.NoError)
			{
				Stop(Translations.UpdateWindowErrorCRCText, Translations.UpdateWindowErrorCRCTitle, MessageBoxImage.Error);
				return;
			}
			Stop(Translations.UpdateWindowOKText, Translations.UpdateWindowOKTitle, MessageBoxImage.Information);
		}

		/// <summary>
		/// The next chunk, or COMMAND_UPDATE_FINNISHED once every chunk has been acknowledged.
		/// </summary>
		private void SendNext()
		{
			if (_sent < _chunks.Count)
			{
				UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_UPDATE_SEND, _chunks[_sent]);
			}
			else
			{
				UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_UPDATE_FINNISHED);
			}
		}

		private void Stop(string text, string caption, MessageBoxImage image)
		{
			Dispatcher.Invoke(() =>
			{
				StartButton.IsEnabled = true;
				MessageBox.Show(this, text, caption, MessageBoxButton.OK, image);
			});
		}
	}
}
